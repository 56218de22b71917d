/*
 * Close button that shuts MessageBox when its visibility flag is set, and otherwise TI_MsgBox when
 * that is visible.
 */
using UnityEngine;

public class OnClose :MonoBehaviourClicker
{
    public override void OnClick_Lock()
        {
            if (MessageBox.mShowBox)
            {
                MessageBox.OnClose();
            }
            else if (TI_MsgBox.VisibleStatus)
            {
                TI_MsgBox.OnClose();
            }
        }

}
