using UnityEngine;
using UnityEngine;


/// <summary>
/// 在选曲之前，要请求换曲是否新鲜，还有剩余次数
/// </summary>
public delegate void OnQureyChangeMusicFreshCallback(OperationResultData_ForUI resultData, int nResult, int nCount, int nTime);

/// <summary>
/// 冒险关卡重新选曲结果
/// </summary>
public delegate void OnChooseMusicFinish(OperationResultData_ForUI resultData, int nLevelID, int nDif);
