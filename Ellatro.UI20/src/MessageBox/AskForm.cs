/*
 * Shows a modal yes/no question dialog through the static ShowAsk overloads and returns the button
 * the user chose. The shorter overloads forward to the eight-argument one. That overload fills the
 * private fields through an object initializer, and the Load handler then copies those fields into
 * the label, buttons and checkbox, so the fields must be set before the form is shown. The static
 * StopAsk flag is shared by all dialogs: each new instance resets it, and the checkbox writes it
 * while the dialog is open.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.MessageBox
{
    /// <summary>
    /// 用于提出警告然后得到YesOrNo的窗口
    /// </summary>
    public partial class AskForm : MessageBoxBase
    {
        /// <summary>
        /// Display settings held until AskForm_Load applies them; the defaults matter only when a
        /// form is built without going through ShowAsk.
        /// </summary>
        private string _askText = string.Empty;
        private string _btnCancelText = NoTitle;
        private string _btnOKText = YesTitle;
        private bool _showBtnCancel = true;
        private bool _showBtnOK = true;
        private bool _showStopAsk;
        private string _stopAskText = StopAskTitle;
        private string _title = string.Empty;

        protected AskForm()
        {
            InitializeComponent();
            // Every construction clears the shared flag, so after ShowAsk returns the flag
            // reflects only the checkbox of the most recent dialog.
            StopAsk = false;
        }

        /// <summary>
        /// 本次会话是否不再提示
        /// </summary>
        public static bool StopAsk;

        /// <summary>
        ///   显示需要出现的窗口
        /// </summary>
        /// <param name = "title"></param>
        /// <param name = "askText"></param>
        /// <param name = "showCbStopAsk"></param>
        /// <returns></returns>
        public static DialogResult ShowAsk(string title, string askText, bool showCbStopAsk)
        {
            // Uses the shared yes/no captions and shows both buttons.
            return
                ShowAsk(title, askText, showCbStopAsk, true, true, YesTitle,
                        NoTitle, StopAskTitle);
        }


        /// <summary>
        ///   显示需要出现的窗口
        /// </summary>
        /// <param name = "title"></param>
        /// <param name = "askText"></param>
        /// <param name = "showCbStopAsk"></param>
        /// <param name = "showBtnCancel"></param>
        /// <returns></returns>
        public static DialogResult ShowAsk(string title, string askText, bool showCbStopAsk, bool showBtnCancel)
        {
            // The OK caption comes from the string resource key "ButtonTitle_OK" and the cancel
            // caption is empty, which suits a single-button notice when showBtnCancel is false.
            return
                ShowAsk(title, askText, showCbStopAsk, true, showBtnCancel,
                        ((IDictionary<string, string>) EnvironmentUtils.StringResource)["ButtonTitle_OK"],
                        string.Empty, StopAskTitle);
        }

        /// <summary>
        ///   显示需要出现的窗口
        /// </summary>
        /// <param name = "title"></param>
        /// <param name = "askText"></param>
        /// <param name = "showCbStopAsk"></param>
        /// <param name = "showBtnOK"></param>
        /// <param name = "showBtnCancel"></param>
        /// <param name = "btnOKText"></param>
        /// <param name = "btnCancelText"></param>
        /// <param name = "cbStopAskText"></param>
        /// <returns></returns>
        public static DialogResult ShowAsk(string title, string askText, bool showCbStopAsk,
                                           bool showBtnOK, bool showBtnCancel,
                                           string btnOKText, string btnCancelText, string cbStopAskText)
        {
            using (
                var dlg = new AskForm
                              {
                                  _title = title,
                                  _askText = askText,
                                  _showStopAsk = showCbStopAsk,
                                  _showBtnOK = showBtnOK,
                                  _showBtnCancel = showBtnCancel,
                                  _btnOKText = btnOKText,
                                  _btnCancelText = btnCancelText,
                                  _stopAskText = cbStopAskText
                              })
            {
                // ShowDialog blocks until a button sets DialogResult or the form is closed;
                // closing with the window's close box yields Cancel. The result is read before the
                // using block disposes the form.
                dlg.ShowDialog();
                return dlg.DialogResult;
            }
        }

        private void cb_StopAsk_CheckedChanged(object sender, EventArgs e)
        {
            // Writes straight to the static flag, so the value is live even if the dialog is then
            // cancelled.
            StopAsk = cb_StopAsk.Checked;
        }

        /// <summary>
        ///   显示文本框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AskForm_Load(object sender, EventArgs e)
        {
            Text = _title;
            lb_Text.Text = _askText;

            btn_OK.Text = _btnOKText;
            btn_Cancel.Text = _btnCancelText;
            cb_StopAsk.Text = _stopAskText;

            cb_StopAsk.Visible = _showStopAsk;
            btn_OK.Visible = _showBtnOK;
            btn_Cancel.Visible = _showBtnCancel;
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            // Assigning DialogResult on a modal form closes it; these buttons carry no
            // DialogResult of their own, so these handlers are what end the dialog.
            DialogResult = DialogResult.OK;
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
