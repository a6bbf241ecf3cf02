/*
 * A TextBox whose window class becomes the common-controls IP address class when
 * InitCommonControlsEx with the internet classes succeeds, and stays a plain text box otherwise.
 * Values are read from Text and parsed into an IPAddress or bytes. Range setting, clearing and the
 * blank test send IPM_ messages with the control's own handle through WndProc. Field-change
 * notifications arrive as reflected WM_NOTIFY messages; they are compared with a four-slot cache,
 * and FieldChanged is raised only when a field's value actually changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.FormCtrlLib.IPControls
{
    /// <summary> 
    /// IP地址控件,返回格式为V4IP地址格式，如 192.18.0.1
    /// </summary> 
    public class FormIpV4Address : TextBox
    {
        #region Win32 API

        /// <summary>
        /// Registers the common-control window classes named by the Icc flags; CreateParams calls
        /// it before choosing the class name.
        /// </summary>
        [DllImport("comctl32", EntryPoint = "InitCommonControlsEx")]
        private static extern bool InitCommonControlsEx(ref InitCommonControlsEX lpInitCtrls);

        /// <summary> 
        /// 需要的公钥类型。此参数可为下列 
        /// ICC_ANIMATE_CLASS（动画控件）、ICC_BAR_CLASSES（工具条、状态条、跟踪条（滑块条）以及工具提示）、ICC_COOL_CLASSES（Ie4评价控件）、ICC_LISTVIEW_CLASSES（ListView； 也包含标题）、ICC_TAB_CLASSES（选项卡）、ICC_TREEVIEW_CLASSES（TreeView）、ICC_UPDOWN_CLASS（增减控件）、ICC_USEREX_CLASSES（ComboBoxEx）或ICC_WIN95_CLASSES（除IP地址、页标器、List-View列标题、状态条和工具条类型之外的所有上述类）值的组合。 
        /// </summary> 
        private const int ICC_INTERNET_CLASSES = 0x00000800;

        private const int WM_USER = 0x0400;
        /// <summary>
        /// Reflected notifications arrive as WM_REFLECT plus the original message: 0x0400 + 0x1c00
        /// = 0x2000, so a reflected WM_NOTIFY is 0x204E, the value WndProc checks for.
        /// </summary>
        private const int WM_REFLECT = WM_USER + 0x1c00;
        private const int WM_NOTIFY = 0x4e;
        /// <summary>
        /// The IPM_ messages are fixed offsets from WM_USER; for example, IPM_SETADDRESS is 0x0400
        /// + 101 = 0x465.
        /// </summary>
        private const int IPM_SETADDRESS = WM_USER + 101;
        private const int IPM_GETADDRESS = WM_USER + 102;
        private const int IPM_SETRANGE = WM_USER + 103;
        private const int IPM_CLEARADDRESS = WM_USER + 100;
        private const int IPM_ISBLANK = WM_USER + 105;

        #endregion

        #region 变量



        /// <summary>
        /// Holds the last value seen for each of the four address fields. It starts at 0, so the
        /// first change a field reports to a nonzero value raises FieldChanged.
        /// </summary>
        private readonly int[] _ipPartValues = new int[4];

        private System.ComponentModel.IContainer components;

        #endregion

        #region Constructor

        /// <summary> 
        /// IP地址控件构造函数
        /// </summary> 
        /// <param name="container">来源控件</param> 
        public FormIpV4Address()
        {
            InitializeComponent();

            // 初始化Buffer
            for (int i = 0; i < 4; i++)
            {
                _ipPartValues[i] = 0;
            }
        }

        public FormIpV4Address(System.ComponentModel.IContainer container)
            : this()
        {
            // The container takes ownership, so the control is disposed together with it.
            container.Add(this);
        }

        #endregion

        #region 公开方法

        /// <summary> 
        /// 释放属源 
        /// </summary> 
        /// <param name="disposing">true 表示释放托管资源和非托管资源；false 仅释放非托管资源</param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // IpAddressControl
            // 
            this.components = new System.ComponentModel.Container();
        }
        #endregion

        /// <summary> 
        /// 设置控件的创建属性 
        /// </summary> 
        protected override CreateParams CreateParams
        {
            get
            {
                InitCommonControlsEX ctrls;
                ctrls = new InitCommonControlsEX();
                // The structure's Size must equal its marshalled size before the call accepts it.
                ctrls.Size = Marshal.SizeOf(typeof(InitCommonControlsEX));
                ctrls.Icc = ICC_INTERNET_CLASSES;
                bool registered; // no comctl32 (e.g. Mono on Linux) counts as a failed registration
                try
                {
                    registered = InitCommonControlsEx(ref ctrls);
                }
                catch (DllNotFoundException)
                {
                    registered = false;
                }
                if (registered)
                {
                    CreateParams cp = base.CreateParams;
                    // Swaps the edit class for the IP address class and fixes the height at 23
                    // pixels.
                    cp.ClassName = "SysIPAddress32";
                    cp.Height = 23;
                    return cp;
                }
                else
                {
                    // If registration fails, the control is created as an ordinary text box.
                    return base.CreateParams;
                }
            }
        }

        /// <summary>
        /// 返回地址控件的地址值
        /// </summary>
        public System.Net.IPAddress IPAddress
        {
            // IPAddress.Parse throws when Text is not a valid address, for example when the box is
            // blank.
            get { return System.Net.IPAddress.Parse(Text); }
        }

        /// <summary>
        /// 返回控件的地址值文本，如 192.168.0.1
        /// </summary>
        public string IPText
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary> 
        /// 返回IPv4地址值的字节表示形式
        /// </summary> 
        public byte[] IPBytes
        {
            get
            {
                string[] parts = StringUtils.Split(Text, StringUtils.Point);
                var result = new byte[parts.Length];
                for (int i = 0; i < result.Length; i++)
                {
                    result[i] = byte.Parse(parts[i]);
                }
                return result;
            }
            set
            {
                // Joins the given bytes with StringUtils.Point into the dotted text form.
                base.Text = StringUtils.Join(value, StringUtils.Point);
            }
        }

        /// <summary> 
        /// 检测该地址控件内容是否为空
        /// </summary> 
        public bool IsBlank
        {
            get
            {
                // The message goes through this control's WndProc, which passes it to the native
                // window; a nonzero result means every field is empty.
                Message m = Message.Create(Handle, IPM_ISBLANK, IntPtr.Zero, IntPtr.Zero);
                WndProc(ref m);
                return m.Result.ToInt32() > 0;
            }
        }

        /// <summary> 
        /// 值更改事件
        /// </summary> 
        public event FieldChangedHandler FieldChanged;


        /// <summary> 
        /// 触发<c>FieldChanged</c>的事件!
        /// </summary> 
        /// <param name="e"><c>FieldChangedEventArgs</c></param> 
        protected virtual void OnFieldChanged(FieldChangedEventArgs e)
        {
            if (FieldChanged != null)
            {
                FieldChanged(this, e);
            }
        }

        /// <summary> 
        /// 设置地址分段 
        /// </summary> 
        /// <param name="field">段</param> 
        /// <param name="lowValue">分段最低值</param> 
        /// <param name="highValue">分段最高值</param>
        public bool SetIPRange(IPField field, byte lowValue, byte highValue)
        {
            // The field index travels in wParam and the packed low/high range in lParam; a nonzero
            // result means the native control accepted the range.
            Message m = Message.Create(Handle, IPM_SETRANGE, (IntPtr)(int)field, MakeRange(lowValue, highValue));
            WndProc(ref m);
            return m.Result.ToInt32() > 0;
        }

        /// <summary>
        /// 返回该控件的地址对象
        /// </summary>
        /// <param name="ip"></param>
        /// <returns></returns>
        private System.Net.IPAddress GetIpAddress(IntPtr ip)
        {
            return new System.Net.IPAddress(ip.ToInt64());
        }

        /// <summary> 
        /// 该控件的内容 
        /// </summary>
        public void Clear()
        {
            Message m = Message.Create(Handle, IPM_CLEARADDRESS, IntPtr.Zero, IntPtr.Zero);
            WndProc(ref m);
        }

        /// <summary> 
        /// 地址段范围设置 
        /// </summary> 
        /// <param name="low"></param> 
        /// <param name="high"></param> 
        /// <returns></returns> 
        private IntPtr MakeRange(byte low, byte high)
        {
            // Packs high into bits 8–15 and low into bits 0–7; for example, low 10 and high 200
            // give (200 << 8) + 10 = 51210.
            return (IntPtr)((high << 8) + low);
        }

        /// <summary> 
        /// 基本公开方法 
        /// </summary> 
        /// <param name="m"></param> 
        protected override void WndProc(ref Message m)
        {
            // 如果显示内容发生变化，则触发事件
            if (m.Msg == WM_REFLECT + WM_NOTIFY)
            {
                // Reads the notification structure that lParam points to.
                var item = (NmIPAddress)Marshal.PtrToStructure(m.LParam, typeof(NmIPAddress));
                // item.Field indexes the four-slot cache, so it must lie between 0 and 3. Only
                // notifications with this code whose value differs from the cached one update the
                // cache and raise the event.
                if (item.Hdr.Code == -860 && _ipPartValues[item.Field] != item.Value)
                {

                    _ipPartValues[item.Field] = item.Value;

                    // 触发事件
                    OnFieldChanged(new FieldChangedEventArgs(item.Field, item.Value));
                }
            }
            try
            {
                // Any exception from the base handling is caught here and shown in a system
                // message box, including the message text, instead of propagating.
                base.WndProc(ref m);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.GetType() + ": " + ex.Message + Environment.NewLine + m);
            }
        }

        #endregion
    }
}
