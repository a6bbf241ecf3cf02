/*
 * Reads version data from a timing board over a serial port and shows it beside a fixed software
 * version. One click sends a power-type read, then fetches the burn version byte, then reads a
 * 256-byte EEPROM block whose byte at StartIndex holds the driver version, and finally ends burn
 * mode. The caller sets ComName and DeviceId first and may attach the two handlers to receive the
 * raw burn byte and the whole EEPROM block. Each version byte is shown as high nibble, a dot, then
 * low nibble.
 */
namespace StdTimeCtrlBoard
{
    using System;
    using System.Linq;
    using System.Windows.Forms;
    using StdTimeCtrlBoard.Properties;
    using StdTimeCtrlBoard.Helper;
    using Ellatro.Common20;
    public partial class DriverVersion : BaseForm
    {
        /// <summary>
        /// Board address used by every board call in btnVersion_Click, together with ComName; the
        /// owner sets both before the user clicks.
        /// </summary>
        public byte DeviceId = 5;

        public string ComName = "Com1";

        /// <summary>
        /// Receives the whole EEPROM block after the driver version is shown and before burn mode
        /// is ended.
        /// </summary>
        public Action<byte[]> ReadBytesHandler;

        /// <summary>
        /// Receives the first burn version byte right after it is displayed.
        /// </summary>
        public Action<byte> BurnVersionHandler;

        /// <summary>
        /// Index into the EEPROM block read in btnVersion_Click; it must be below the returned
        /// block's length or the lookup throws and the catch shows the error message.
        /// </summary>
        public int StartIndex = 247;

        public DriverVersion()
        {
            InitializeComponent();
            this.SetIcon();
            LoadStringResource();
            StdTimeCtrlBoard.Helper.Common.SetLogo(this.pbLogo);

            this.lblSoftwareValue.Text = "2.7";
        }

        private void LoadStringResource()
        {
            this.Text = StdTimeCtrlBoard.Properties.Labels.ToolButtonAboutUsTitle;
            this.btnVersion.Text = StdTimeCtrlBoard.Properties.Labels.ButtonReadVersionTitle;
        }

        /// <summary>
        /// Shows a prompt and closes the form when Configure returns no driver current entries,
        /// treating null and an empty list alike.
        /// </summary>
        private void InitDrivers()
        {
            Helper.Configure config = new StdTimeCtrlBoard.Helper.Configure();
            var power = config.GetDriverCurrent();
            if (power == null || power.Count == 0)
            {
                MessageBox.Show("Please config Driver current!");
                this.Close();
            }
        }

        private void SetBurnVersion(byte burnVersion)
        {
            // High nibble is the major part and low nibble the minor, so 0x21 shows as 2.1 and
            // 0x0A shows as 0.10.
            int big = burnVersion >> 4;
            int small = burnVersion & 0x0F;
            lblBurnVersion.Text = "Burn Version:" + big.ToString()+"."+small.ToString();
        }

        private void btnVersion_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;

            // Clearing both labels first means a failed read leaves them empty instead of showing
            // values from an earlier read.
            lblDriverVersion.Text = string.Empty;
            lblBurnVersion.Text = string.Empty;

            #region  new
            try
            {
                //power
                MireNo.ClkRWManager.ReadPowerType(ComName, DeviceId, new byte[0]);

                //硬件板版本
                byte[] burnVersion = MireNo.ClkRWManager.GetBurnDeviceVersion(ComName, DeviceId);
                // The byte sum is at most zero only for an empty reply or one of all zero bytes;
                // both count as no answer and stop here, and the finally block still restores the
                // cursor.
                if (burnVersion == null || burnVersion.ToList().Sum(p => p) <= 0)
                {
                    MessageBox.Show(MessageTips.DriverFormMsg);
                    return;
                }
                else
                {
                    this.SetBurnVersion(burnVersion[0]);

                    if (BurnVersionHandler != null)
                    {
                        BurnVersionHandler(burnVersion[0]);
                    }

                    //驱动版本信息，驱动板EEPROM数据
                    byte[] data = MireNo.ClkRWManager.ReadEEPROMData(0, 256, ComName, DeviceId);
                    if (data == null || data.ToList().Sum(p => p) <= 0)
                    {
                        MessageBox.Show(MessageTips.DriverFormMsg);
                        return;
                    }
                    else
                    {
                        if (data.Any())
                        {
                            // Same nibble split as SetBurnVersion: a byte of 0x13 shows as 1.3.
                            int hight = data[StartIndex] >> 4;
                            int low = data[StartIndex] & 0x0F;
                            lblDriverVersion.Text = "Driver Version:" + hight.ToString() + "." + low.ToString();
                        }

                        // ExitBurnModeEnd below is sent only on this success path, after the
                        // handler has taken the data.
                        if (ReadBytesHandler != null)
                        {
                            ReadBytesHandler(data);
                        }
                        //结束驱动板烧录状态
                        MireNo.ClkRWManager.ExitBurnModeEnd(ComName, DeviceId);
                    }
                }

            }
            catch (Exception ex)
            {
                // A failure in any board call or in either handler is logged and shown with the
                // same message as an empty reply.
                TraceUtils.Info(ex.Message);
                MessageBox.Show(MessageTips.DriverFormMsg);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
            #endregion
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
        }

        private void DriverVersion_FormClosed(object sender, FormClosedEventArgs e)
        {
        }

        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
