/*
 * Shows modal dialogs built from the CCWin-based forms and returns the user's answer. Show opens a
 * SuccessBox and returns nothing. The other methods build a MessageForm, may attach a link or
 * owner window, hide it from the taskbar, show it modally, dispose it and return its result field.
 */
using CCWin;
using System;

namespace BridaLin.Base.Utility
{
    public class MessageBoxWin
    {
        public static void Show(string msg)
        {
            SuccessBox sb = new SuccessBox(msg);
            sb.ShowDialog();
        }
        public static bool ShowQuestion(string msg, ConfirmButtonType buttonType = ConfirmButtonType.YesNo, bool isEvalStep = false, System.Windows.Forms.Form Form = null)
        {
            MessageForm mf = null;
            // When isEvalStep is false, the buttonType argument is not passed on, so the form
            // always gets YesNo buttons.
            if(isEvalStep)mf=new MessageForm("提示", msg, buttonType, true, false);
            else mf = new MessageForm("提示", msg, ConfirmButtonType.YesNo, false, false);
            if (Form != null)
            {
                // The owner is set only when a parent window is given; otherwise the dialog has no
                // owner.
                mf.Owner = Form;
            }      
            mf.ShowInTaskbar = false;   

            // ShowDialog blocks until the user closes the form, so result is read only after the
            // user has answered.
            mf.ShowDialog();
            mf.Dispose();
            return mf.result;
        }

        public static bool ShowWarning(string title="",string msg = "", ConfirmButtonType buttonType = ConfirmButtonType.Certain, System.Windows.Forms.Form frm = null)
        {

            MessageForm mf = new MessageForm(title, msg, buttonType, false, false);

            if (mf != null)
            {
                mf.Owner = frm;
            }         
            mf.ShowInTaskbar = false;
            mf.ShowDialog();
            mf.Dispose();
            return mf.result;
        }

        public static bool ShowTip(string msg = "", ConfirmButtonType buttonType = ConfirmButtonType.Certain, System.Windows.Forms.Form frm = null,string link="")
        {
            MessageForm mf = new MessageForm("提示", msg, buttonType, true);
            // The link is shown only for a non-empty string: null and "" both skip it.
            if (!string.IsNullOrEmpty(link))
            {
                mf.ShowLink(link);
            }
            if (frm != null)
            {
                mf.Owner = frm;
            }
            mf.ShowInTaskbar = false;
            mf.ShowDialog();
            mf.Dispose();
            return mf.result;
        }

        /// <summary>
        /// 提示（只带父窗体，按钮为"确定"）
        /// </summary>
        public static bool ShowTip(string msg, System.Windows.Forms.Form frm)
        {
            // Calls the longer overload with Certain buttons and no link.
            return ShowTip(msg, ConfirmButtonType.Certain, frm);
        }

        public static bool ShowSuccessTip(string msg = "", ConfirmButtonType buttonType = ConfirmButtonType.Certain, string successPicture = null, System.Windows.Forms.Form frm = null, string link="")
        {
            MessageForm mf;
            // successPicture is parsed as text: "true" in any case selects the five-argument
            // constructor, and null or "false" selects the four-argument one. Any other text makes
            // Convert.ToBoolean throw FormatException.
            if (successPicture != null && Convert.ToBoolean(successPicture))
            {
                mf = new MessageForm("提示", msg, buttonType, true, true);
            }
            else
            {
                mf = new MessageForm("提示", msg, buttonType, true);
            }

            if (!string.IsNullOrEmpty(link))
            {
                mf.ShowLink(link);
            }
            if (frm != null)
            {
                mf.Owner = frm;
            }
            mf.ShowInTaskbar = false;
            mf.ShowDialog();
            mf.Dispose();
            return mf.result;
        }
    }
}
