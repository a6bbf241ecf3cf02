/*
 * Shows and edits the board's serial link settings and module switches. On construction it fills
 * the port list, then pushes the saved port and module settings into the radio buttons and check
 * boxes. Each radio group maps to and from plain integers through a Set/Get pair, with a fallback
 * choice for unknown values. Picking a port updates the shared ComHelp.ComName and calls
 * PortNameAction. Toggling any module box sends a fresh ModuleConfig to ModuleConfigHandler, and
 * the Close button reads every group back and saves through Configure before closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace StdTimeCtrlBoard
{
    using System.IO.Ports;
    using System.Linq;

    using StdTimeCtrlBoard.Helper;

    public partial class PortForm : BaseForm
    {
        /// <summary>
        /// Called with the chosen port name only when the user commits a pick in the list, never
        /// when the list is filled in code.
        /// </summary>
        public Action<string> PortNameAction;
        /// <summary>
        /// Receives a full snapshot of all module flags whenever any module box changes. Callers
        /// can assign it only after the constructor returns, so the boxes set during Init never
        /// reach it.
        /// </summary>
        public Action<ModuleConfig> ModuleConfigHandler;
        public  bool ckbntcistrue;

        public PortForm()
        {
            // Must run before Init, which reads and sets the designer controls.
            this.InitializeComponent();
            this.SetIcon();
            this.Init();
          
        }

        /// <summary>
        /// Fills the port list first, then the labels, then the saved serial values. A missing port
        /// or module config leaves the designer defaults: None, 19200, 8, 1 and all modules on.
        /// </summary>
        private void Init()
        {
            this.InitCom();
            Configure configure = new Configure();
            SerialPort config = configure.GetPortConfig();
            this.LoadStringResource();
            if (config != null)
            {
                // The casts rely on the SerialPort enum numbering: Parity None=0 to Space=4, and
                // StopBits One=1, Two=2, OnePointFive=3. That is why SetStopBits maps 3 to the 1.5
                // button.
                this.SetParity((int)config.Parity);
                this.SetBaudRate(config.BaudRate);
                this.SetDataLength(config.DataBits);
                this.SetStopBits((int)config.StopBits);
            }

            ModuleConfig module = configure.GetModuleConfig();
            if (module != null)
            {
                SetModuleConfig(module);
            }
        }
        private void LoadStringResource()
        {
            this.Text = Properties.Labels.PortNameSetUpTitle;
            this.lblPortName.Text = Properties.Labels.PortNameTitle;
            this.btnOK.Text = Properties.Labels.ButtonCloseTitle;
        }
        /// <summary>
        /// Values other than 5 to 7 fall back to 8 data bits.
        /// </summary>
        private void SetDataLength(int value)
        {
            switch (value)
            {
                case 5 :
                    this.rb5.Checked = true;
                    break;
                case 6:
                    this.rb6.Checked = true;
                    break;
                case 7:
                    this.rb7.Checked = true;
                    break;
                default:
                    this.rb8.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// 0 (StopBits.None) and any unknown value show as one stop bit.
        /// </summary>
        private void SetStopBits(int value)
        {
            switch (value)
            { 
                case 2: 
                    this.rb2.Checked =true; 
                    break;
                case 3: 
                    this.rb1_5.Checked = true; 
                    break;
                default: 
                    this.rb1.Checked = true; 
                    break;
            }
        }

        private void SetParity(int value)
        {
            switch (value)
            {
                case 1: this.rbOdd.Checked = true; break;
                case 2: this.rbEven.Checked = true; break;
                case 3: this.rbMark.Checked = true; break;
                case 4: this.rbSpace.Checked = true; break;
                default: this.rbNone.Checked = true; break;
            }
        }

        /// <summary>
        /// Any rate not listed falls back to 19200. For example, 14400 checks rb19200, and
        /// GetBaudRate would later save 19200.
        /// </summary>
        private void SetBaudRate(int value)
        {
            switch (value)
            {
                case 110: this.rb110.Checked = true; break;
                case 300: this.rb300.Checked = true; break;
                case 1200: this.rb1200.Checked = true; break;
                case 2400: this.rb2400.Checked = true; break;
                case 4800: this.rb4800.Checked = true; break;
                case 9600: this.rb9600.Checked = true; break;
                case 38400: this.rb38400.Checked = true; break;
                case 57600: this.rb57600.Checked = true; break;
                case 115200: this.rb115200.Checked = true; break;
                default: this.rb19200.Checked = true; break;
            }
        }

        /// <summary>
        /// Reads every group back before saving, so what the boxes show, including fallback choices
        /// made by the setters, is what gets stored. The port name is the combo text, which is
        /// empty if nothing is selected.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            string portName = cbPortName.Text;
            int parity = this.GetParity();
            int rate = this.GetBaudRate();
            int data = this.GetDataLength();
            int stopbits = this.GetStopBits();
            Configure configure=new Configure();
            ModuleConfig module = this.GetModuleConfig();
            configure.SavePortConfig(portName, parity, rate, data, stopbits);
            configure.SaveModuleConfig(module);
            this.Close();
        }

        /// <summary>
        /// Each assignment that changes a box raises CheckedChanged, which runs
        /// chkAOC_CheckedChanged.
        /// </summary>
        private void SetModuleConfig( ModuleConfig moduleConfig)
        {
            this.chkAOC.Checked = moduleConfig.AocEnable;
            this.chkAST.Checked = moduleConfig.AstEnable;
            this.chkSetModule.Checked = moduleConfig.SmwEnable;
            this.chkMTP.Checked = moduleConfig.MtpEnable;
            this.chkDIS.Checked = moduleConfig.DisEnable;
            this.chkCLO.Checked = moduleConfig.CloEnable;
            this.checkft.Checked = moduleConfig.FtEnable;
            ckbntc.Checked = moduleConfig.NtcEnable;

        }
        /// <summary>
        /// Builds a new object on each call, so handlers and Configure never hold the form's own
        /// state.
        /// </summary>
        private ModuleConfig GetModuleConfig()
        {
            ModuleConfig module = new ModuleConfig();
            module.AocEnable = this.chkAOC.Checked;
            module.AstEnable = this.chkAST.Checked;
            module.SmwEnable = this.chkSetModule.Checked;
            module.MtpEnable = this.chkMTP.Checked;
            module.DisEnable = this.chkDIS.Checked;
            module.CloEnable = this.chkCLO.Checked;
            module.FtEnable = this.checkft.Checked;
            module.NtcEnable = ckbntc.Checked;
            return module;
        }
        /// <summary>
        /// Return codes mirror SetStopBits so a save and reload round-trips; for example, 1.5 stop
        /// bits is stored as 3 and read back as rb1_5.
        /// </summary>
        private int GetStopBits()
        {
            if (this.rb2.Checked) return 2;
            if (this.rb1_5.Checked) return 3;
            return 1;
        }

        private int GetDataLength()
        {
            if (this.rb5.Checked) return 5;
            if (this.rb6.Checked) return 6;
            if (this.rb7.Checked) return 7;
            return 8;
        }

        private int GetBaudRate()
        {
            if (this.rb110.Checked) return 110;
            if (this.rb300.Checked) return 300;
            if (this.rb1200.Checked) return 1200;
            if (this.rb2400.Checked) return 2400;
            if (this.rb4800.Checked) return 4800;
            if (this.rb9600.Checked) return 9600;
            if (this.rb38400.Checked) return 38400;
            if (this.rb57600.Checked) return 57600;
            if (this.rb115200.Checked) return 115200;
            return 19200;
        }

        /// <summary>
        /// No selection falls through to 0, the same as None.
        /// </summary>
        private int GetParity()
        {
            if (this.rbNone.Checked) return 0;
            if (this.rbOdd.Checked) return 1;
            if (this.rbEven.Checked) return 2;
            if (this.rbMark.Checked) return 3;
            if (this.rbSpace.Checked) return 4;
            return 0;
        }
        /// <summary>
        /// SelectionChangeCommitted fires only for user picks, so ComHelp.ComName changes here and
        /// not while InitCom fills the list.
        /// </summary>
        private void cbPortName_SelectionChangeCommitted(object sender, EventArgs e)
        {
            string strPort = cbPortName.Text;
            ComHelp.ComName = strPort;
            if (this.PortNameAction != null)
            {
                PortNameAction(this.cbPortName.Text);
            }
        }
        /// <summary>
        /// Reads the saved config itself instead of taking it from Init; with no config the saved
        /// name stays empty.
        /// </summary>
        private void InitCom()
        {
            Configure configure=new Configure();
            SerialPort config = configure.GetPortConfig();
            string name = string.Empty;

            if (config != null)
            {
                name = config.PortName;
            }
            
            this.cbPortName.Items.Clear();
        
            List<string> lstResult = new List<string>();
            // Prefers the ports reported by ComHelp.GetConPort and falls back to a fixed list only
            // when that call fails or returns no names.
            if (ComHelp.GetConPort(ref lstResult))
            {
                if (lstResult.Count > 0)
                {
                    this.cbPortName.Items.Clear();
                    this.cbPortName.Items.AddRange(lstResult.ToArray());
                    // The saved name is compared trimmed; if it is absent or empty, the first
                    // detected port is selected instead.
                    if (lstResult.Contains(name.Trim()))
                    {
                       cbPortName.Text = name;
                    }
                    else
                    {
                        this.cbPortName.SelectedIndex = 0;
                    }
                    return;
                }
            }

            // Fallback list COM1 through COM30; the saved name is then applied as the text without
            // checking that it is in the list.
            for (int i = 0; i < 30; i++)
            {
                string name1 = "COM" + (i + 1);
                this.cbPortName.Items.Add(name1);
            }
            //update COm Select
            cbPortName.Text = name;
        }

        /// <summary>
        /// Shared by all module check boxes, including the hidden SMW and MTP ones.
        /// </summary>
        private void chkAOC_CheckedChanged(object sender, EventArgs e)
        {
            if (ModuleConfigHandler != null)
            {
                ModuleConfigHandler(this.GetModuleConfig());
            }
        }
    }
}
