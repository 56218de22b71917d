// 文字表: 没有表时返回编号
public class StringManager
{
    private static StringManager sInstance;
    public static StringManager Instance
    {
        get
        {
            if (sInstance == null)
                sInstance = new StringManager();
            return sInstance;
        }
    }

    public string SpawnString(int id)
    {
        return id.ToString();
    }
}

// 区域提示控件
public static class RegionAuthDatas
{
    public class TipsWidget
    {
        public string text;
        public bool opened;

        public void OpenAndSetText(string text)
        {
            this.text = text;
            opened = true;
        }
    }

    public static TipsWidget TipsShowWidget = new TipsWidget();
}

public class VipInfo
{
    public int effective_vip_exp;
}

// 情侣名片的试听片段
public class ListenSectionData
{
}
