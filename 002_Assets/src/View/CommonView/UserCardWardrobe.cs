using UnityEngine;

// 名片上的衣橱页
public class UserCardWardrobe : MonoBehaviour
{
	// 离开衣橱（保存或放弃搭配之后）时回调
	public delegate void OnLeaveWardrobeDelegate();
}
