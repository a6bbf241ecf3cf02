/*
 * Acts as the static entry point for the library's dialogs. The Show overloads build a MessageBox
 * and pass it to DialogUtils.ShowDialog. The ShowAsk variants build an AskMessageBox, show it
 * modally inside a using block, and read ReturnValue (and IfCue) after it closes but before it is
 * disposed. ShowMessage parses a "TYPE|text" string and routes it to one of these, mapping the
 * outcome to a ResultType.
 */
using System.Windows.Forms;

namespace Ellatro.UI20.MessageBox
{
    /// <summary>
    /// 提示窗口消息函数
    /// </summary>
    public static class ECSMessage
    {
        /// <summary>
        /// 获取方法返回值的，显示不同类型的CEHMessageBox,带Ask的返回一个ResultType,
        /// 返回值分为3种，ResultType中的3种，询问ERROR带Cancel，
        /// </summary>
        /// <param name="errMesage">发送因该信息的地方</param>
        /// <param name="emsg">类型|信息</param>
        /// <returns></returns>
        public static ResultType ShowMessage(string errMesage, string emsg)
        {
            // Passes askFormType 1, so a WARNING message gets OK/Cancel buttons through ShowAskEX.
            return ShowMessage(errMesage, emsg, 1);
        }

        /// <summary>
        /// 获取方法返回值的，显示不同类型的CEHMessageBox,带Ask的返回一个ResultType,
        /// 返回值分为3种，ResultType中的3种，询问ERROR带Cancel，
        /// </summary>
        /// <param name="errMesage">发送因该信息的地方</param>
        /// <param name="emsg">类型|信息</param>
        /// <param name="askFormType">对话框是否带Cancel</param>
        /// <returns></returns>
        public static ResultType ShowMessage(string errMesage, string emsg, int askFormType)
        {
            // A null or empty message returns ErrResult without showing any dialog.
            if (string.IsNullOrEmpty(emsg))
            {
                return ResultType.ErrResult;
            }
            // Only the segment after the first '|' is shown, so "ERROR|a|b" displays just "a". The
            // prefix is compared case-sensitively. For example, "INFO|Saved" shows an info box
            // reading "Saved" and returns InfoResult.
            if (emsg.Split('|').Length > 1)
            {
                if (emsg.Split('|')[0].Equals("INFO"))
                {
                    Show(MessageType.Info, emsg.Split('|')[1]);
                    return ResultType.InfoResult;
                }
                else if (emsg.Split('|')[0].Equals("WARNING"))
                {
                    // An askFormType of 0 uses AskMessageBox's own default buttons; any other
                    // value forces OK/Cancel.
                    if (askFormType == 0)
                    {
                        return ShowAsk(MessageType.Warning, emsg.Split('|')[1]);
                    }
                    else
                    {
                        return ShowAskEX(MessageType.Warning, emsg.Split('|')[1]);
                    }
                }
                else if (emsg.Split('|')[0].Equals("ERROR"))
                {
                    Show(MessageType.Error, emsg.Split('|')[1]);
                    return ResultType.ErrResult;
                }
            }
            else
            {
                // Without a '|', errMesage becomes the main text and the whole emsg goes into the
                // details pane. For example, errMesage "Load" with emsg "Timeout" shows "Load",
                // with "Timeout" behind the details button.
                Show(MessageType.Error, errMesage, emsg);
                return ResultType.ErrResult;
            }
            // An unrecognised prefix, such as "info|x" or "DEBUG|x", shows no dialog and still
            // returns ErrResult.
            return ResultType.ErrResult;
        }

        /// <summary>
        /// 显示一个带Title的，类型INFOR的提示窗口
        /// </summary>
        /// <param name="message"></param>
        public static void Show(string message)
        {
            // Shows an info box with only the message and no details button.
            DialogUtils.ShowDialog(new MessageBox(message));
        }

        /// <summary>
        /// 显示一个带Title的，类型INFOR的提示窗口
        /// </summary>
        /// <param name="title">自定义标题</param>
        /// <param name="messageType">消息类型：Errr,Warnnig,Infor</param>
        /// <param name="message"></param>
        public static void Show(string title, MessageType messageType, string message)
        {
            DialogUtils.ShowDialog(new MessageBox(title, messageType, message));
        }

        /// <summary>
        /// 显示一个带Title的，不带详细描述的，类型INFOR的提示窗口
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        public static void Show(MessageType messageType, string message)
        {
            DialogUtils.ShowDialog(new MessageBox(messageType, message));
        }

        /// <summary>
        /// 以类型的形式显示一个带Titel的窗口，类型有Error，Warnning，Infor
        /// </summary>
        /// <param name="messageType">消息类型：Errr,Warnnig,Infor</param>
        /// <param name="message">消息打印</param>
        /// <param name="errDetail">详细信息</param>
        public static void Show(MessageType messageType, string message, string errDetail)
        {
            DialogUtils.ShowDialog(new MessageBox(messageType, message, errDetail));
        }

        /// <summary>
        /// 以类型的形式显示一个带Titel的窗口，类型有Error，Warnning，Infor
        /// </summary>
        /// <param name="messageType">消息类型：Errr,Warnnig,Infor</param>
        /// <param name="message">消息打印</param>
        /// <param name="CanSave">是否可以保存错误日志</param>
        /// <param name="errDetail">详细信息</param>
        public static void Show(MessageType messageType, string message, bool CanSave, string errDetail)
        {
            DialogUtils.ShowDialog(new MessageBox(messageType, message, CanSave, errDetail));
        }

        /// <summary>
        /// 以类型的形式显示一个带Titel的窗口，类型有Error，Warnning，Infor
        /// </summary>
        /// <param name="title">对话框Title</param>
        /// <param name="messageType">messageType</param>
        /// <param name="message">提示</param>
        /// <returns>以按钮的形式显示确定或者取消等；</returns>
        public static ResultType ShowAsk(string message)
        {
            // ReturnValue is read after ShowDialog returns but while the form is still undisposed;
            // the using block disposes it afterwards.
            using (AskMessageBox msgShow = new AskMessageBox(message))
            {
                msgShow.ShowDialog();
                return msgShow.ReturnValue;
            }
        }

        /// <summary>
        /// 以类型的形式显示一个带Titel的窗口，类型有Error，Warnning，Infor
        /// </summary>
        /// <param name="title">对话框Title</param>
        /// <param name="messageType">messageType</param>
        /// <param name="message">提示</param>
        /// <returns>以按钮的形式显示确定或者取消等；</returns>
        public static ResultType ShowAsk(string title, MessageType messageType, string message)
        {
            using (AskMessageBox msgShow = new AskMessageBox(title, messageType, message))
            {
                msgShow.ShowDialog();
                return msgShow.ReturnValue;
            }
        }

        /// <summary>
        /// 以类型的形式显示一个带Titel的窗口，类型有Error，Warnning，Infor
        /// </summary>
        /// <param name="title">对话框Title</param>
        /// <param name="messageType">messageType</param>
        /// <param name="message">提示</param>
        /// <returns>以按钮的形式显示确定或者取消等；</returns>
        public static ResultType ShowAsk(MessageType messageType, string message)
        {
            using (AskMessageBox msgShow = new AskMessageBox(messageType, message))
            {
                msgShow.ShowDialog();
                return msgShow.ReturnValue;
            }
        }

        /// <summary>
        /// 以类型的形式显示一个带Titel的窗口，类型有Error，Warnning，Infor
        /// </summary>
        /// <param name="title">对话框Title</param>
        /// <param name="messageType">messageType</param>
        /// <param name="message">提示</param>
        /// <returns>以按钮的形式显示确定或者取消等；</returns>
        public static ResultType ShowAsk(MessageType messageType, string message, bool visiableCue, out bool displayCue)
        {
            // VisiableCue is set in the initializer, before the dialog is shown; IfCue is read
            // back once the user has closed it.
            using (AskMessageBox msgShow = new AskMessageBox(messageType, message) { VisiableCue = visiableCue })
            {
                msgShow.ShowDialog();
                displayCue = msgShow.IfCue;
                return msgShow.ReturnValue;
            }
        }

        /// <summary>
        /// 以类型的形式显示一个带Titel的窗口，类型有Error，Warnning，Infor
        /// </summary>
        /// <param name="title">对话框Title</param>
        /// <param name="messageType">messageType</param>
        /// <param name="message">提示</param>
        /// <returns>以按钮的形式显示确定或者取消等；</returns>
        public static ResultType ShowAskEX(MessageType messageType, string message)
        {
            // Forces OK/Cancel buttons regardless of the dialog's default button layout.
            using (AskMessageBox msgShow = new AskMessageBox(messageType, message) { ButtonsType = ButtonFormType.OkCancel })
            {
                msgShow.ShowDialog();
                return msgShow.ReturnValue;
            }
        }

        /// <summary>
        /// 提示消息窗口，有默认按键的
        /// </summary>
        /// <param name="messageType"></param>
        /// <param name="message"></param>
        /// <param name="defalultValue"></param>
        /// <returns></returns>
        public static ResultType ShowAskHasDefault(MessageType messageType, string message, ResultType defalultValue)
        {
            // ReturnValue is preset before showing, so the value read afterwards is this default
            // unless the dialog replaces it while open.
            using (AskMessageBox msgShow = new AskMessageBox(messageType, message) { ReturnValue = defalultValue })
            {
                msgShow.ShowDialog();
                return msgShow.ReturnValue;
            }
        }
    }

    /// <summary>AskMessageBox.ButtonsType values: any non-zero value gives the OK/Cancel layout.</summary>
    public static class ButtonFormType
    {
        public const int OkCancel = 1;
    }
}
