/*
 * Declares the message and button type enums and Msg, which describes a dialog's text, modality
 * and an ordered button list.
 */
using System.Collections.Generic;

public enum MSG_TYPE
{
    MT_NORMAL,
    MSG_TYPE_TEXT,      // 聊天内容: 文字
}

public enum MSGBTN_TYPE
{
    MBT_YES,
    MBT_NO,
}

// 消息框的内容: 文字、类型和按钮
public class Msg
{
    public class Button
    {
        public MSGBTN_TYPE type;
        public string text;
        public BtnClickCallBack callback;
        public object param;
    }

    public int id;
    public MSG_TYPE type;
    public string text;
    public bool modal;
    /// <summary>
    /// Free-form string set by SetMsgType, separate from the enum field type.
    /// </summary>
    public string msgType;
    public List<Button> buttons = new List<Button>();

    public Msg(int id, MSG_TYPE type, string text, bool modal)
    {
        this.id = id;
        this.type = type;
        this.text = text;
        this.modal = modal;
    }

    public void SetMsgType(string msgType)
    {
        this.msgType = msgType;
    }

    public void Addbtn(MSGBTN_TYPE type, string text, BtnClickCallBack callback, object param)
    {
        // Appends, so buttons keep the order of Addbtn calls.
        buttons.Add(new Button { type = type, text = text, callback = callback, param = param });
    }
}
