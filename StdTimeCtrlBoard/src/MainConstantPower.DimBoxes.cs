/*
 * Validates three dimming text boxes when the mouse leaves them and copies the accepted value into
 * the Stop Dim, Dim level and Start Dim scroll bars. It also colours the Set Module text by range
 * as it changes, and a button sends two 16-bit settings to the board. In each leave handler,
 * panbool guards every Int32.Parse. A rejected entry shows the bar's range in a message and is
 * replaced before the bar is set. The Stop Dim and Start Dim corrections lean on each other's text
 * box: Stop Dim becomes Start minus 1, and Start Dim becomes Stop plus 1. The button calls
 * ClkRWManager three times, in a fixed order, on the port named in lblPortSet.
 */
using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using MireNo;
using StdTimeCtrlBoard.Properties;

namespace StdTimeCtrlBoard
{
    public partial class MainConstantPower : BaseForm
    {
        #region event handlers
        #region constant power

        /// <summary>
        /// set the stop dim
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox2_MouseLeave(object sender, EventArgs e)
        {
            // Three cases reject the entry: it fails panbool, it lies outside the bar's range, or
            // it is not below the Start Dim value in textBox1. The replacement is Start Dim minus
            // 1 when textBox1 passes panbool, and otherwise the bar's current value. For example,
            // Start 40 and an entry of 45 give 39.
            if (!panbool(textBox2.Text))
            {
                
                MessageBox.Show(string.Format("between {0} to {1}",this.hSb_StopDim.Minimum.ToString(),this.hSb_StopDim.Maximum.ToString()));
                textBox2.Text = (panbool(textBox1.Text) ? Int32.Parse(textBox1.Text) - 1 : this.hSb_StopDim.Value).ToString();
            }
            else if (Int32.Parse(textBox2.Text) < this.hSb_StopDim.Minimum || Int32.Parse(textBox2.Text) > this.hSb_StopDim.Maximum)
            {
                MessageBox.Show(string.Format("between {0} to {1}", this.hSb_StopDim.Minimum.ToString(), this.hSb_StopDim.Maximum.ToString()));
                textBox2.Text = (panbool(textBox1.Text) ? Int32.Parse(textBox1.Text) - 1 : this.hSb_StopDim.Value).ToString();
            }
            else if (panbool(textBox1.Text) && Int32.Parse(textBox2.Text) >= Int32.Parse(textBox1.Text))
            {
                MessageBox.Show(string.Format("between {0} to {1}", this.hSb_StopDim.Minimum.ToString(), this.hSb_StopDim.Maximum.ToString()));
                textBox2.Text = ((Int32.Parse(textBox1.Text)) - 1).ToString();
            }
            // The bar is assigned on every leave, whether or not the text was corrected.
            this.hSb_StopDim.Value = Int32.Parse(this.textBox2.Text);
        }

        /// <summary>
        /// set the dim
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox3_MouseLeave(object sender, EventArgs e)
        {
            if (!panbool(textBox3.Text))
            {
     
                MessageBox.Show(string.Format("between {0} to {1}", this.hSb_Dimlevel.Minimum.ToString(), this.hSb_Dimlevel.Maximum.ToString()));
                // Both rejections reset the text to a fixed 10, which is then assigned to the bar
                // without a further range check.
                textBox3.Text = "10";
            }
            else if (Int32.Parse(textBox3.Text) < this.hSb_Dimlevel.Minimum || Int32.Parse(textBox3.Text) > this.hSb_Dimlevel.Maximum)
            {
                MessageBox.Show(string.Format("between {0} to {1}", this.hSb_Dimlevel.Minimum.ToString(), this.hSb_Dimlevel.Maximum.ToString()));
                textBox3.Text = "10";
            }
            this.hSb_Dimlevel.Value = Int32.Parse(this.textBox3.Text);
        }

        /// <summary>
        /// set the start dim
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textBox1_MouseLeave(object sender, EventArgs e)
        {
            if (!panbool(textBox1.Text))
            {
               
                MessageBox.Show(string.Format("between {0} to {1}", this.hsb_StartDim.Minimum.ToString(), this.hsb_StartDim.Maximum.ToString()));
                // The fallback is Stop Dim plus 1, capped at the bar maximum; for example, Stop 39
                // gives 40. Unlike the Stop Dim handler, an entry at or below Stop Dim is accepted
                // here.
                textBox1.Text = (panbool(textBox2.Text) ? Math.Min(Int32.Parse(textBox2.Text) + 1, this.hsb_StartDim.Maximum) : this.hsb_StartDim.Value).ToString();
            }
            else if (Int32.Parse(textBox1.Text) < this.hsb_StartDim.Minimum || Int32.Parse(textBox1.Text) > this.hsb_StartDim.Maximum)
            {
                MessageBox.Show(string.Format("between {0} to {1}", this.hsb_StartDim.Minimum.ToString(), this.hsb_StartDim.Maximum.ToString()));
                textBox1.Text = (panbool(textBox2.Text) ? Math.Min(Int32.Parse(textBox2.Text) + 1, this.hsb_StartDim.Maximum) : this.hsb_StartDim.Value).ToString();
            }
            this.hsb_StartDim.Value = Int32.Parse(this.textBox1.Text);
        }

        private void txtSetModule_TextChanged_1(object sender, EventArgs e) {
            if (!string.IsNullOrEmpty(this.txtSetModule.Text.Trim())) {
                // A comma is read as the decimal separator, so "12,5" becomes 12.5 under
                // InvariantCulture. With several commas only the first two parts count, so "1,2,3"
                // becomes 1.2.
                string[] strNum = txtSetModule.Text.Trim().Split(',');
                double Realnum = 0;
                if (strNum.Length > 1)
                {
                    Realnum = Convert.ToDouble(strNum[0] + "." + strNum[1], CultureInfo.InvariantCulture);
                }
                else
                {
                    if (!double.TryParse(txtSetModule.Text.Trim(), out Realnum))
                    {
                        txtSetModule.ForeColor = Color.Red;
                        return;
                    }
                }
                // Red marks a value outside 0 to 127500 and black one inside; empty text leaves
                // the colour as it was.
                if (Realnum > 127500 || Realnum < 0)
                {
                    txtSetModule.ForeColor = Color.Red;
                }
                else
                {
                    txtSetModule.ForeColor = Color.Black;
                }
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            int dimsetting, minsetting;
            // Nothing is sent unless both boxes parse as int.
            if (!int.TryParse(this.textBox4.Text, out dimsetting) || !int.TryParse(this.textBox5.Text, out minsetting))
            {
                return;
            }
            // The read, the SetSLType3D write and ExitBurnModeEnd run in this order, each with
            // 0x05 as the second argument.
            ClkRWManager.ReadPowerType(this.lblPortSet.Text, 0x05, new byte[] { });
            // Each value is split high byte first, keeping only its low 16 bits; for example, 300
            // becomes 0x01 then 0x2C. The four bytes go out as dim high, dim low, min high, min
            // low.
            byte dimsettinghighvalue = (byte)(dimsetting >> 8);
            byte dimsettinglowvalue = (byte)(dimsetting);
            byte minsettinghighvalue = (byte)(minsetting >> 8);
            byte minsettinglowvalue = (byte)(minsetting);
            byte[] type = new byte[] { dimsettinghighvalue, dimsettinglowvalue, minsettinghighvalue, minsettinglowvalue };
            byte[] result = ClkRWManager.SetSLType3D(this.lblPortSet.Text,0x05, type);
            byte Results = result[0];
            ClkRWManager.ExitBurnModeEnd(this.lblPortSet.Text, 0x05);
        }
        #endregion
        #endregion
    }
}
