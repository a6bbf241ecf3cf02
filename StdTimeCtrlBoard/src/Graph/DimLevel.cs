/*
 * Holds a 1–10V dimming curve in four text boxes plus an optional emergency level, exposes them as
 * integers, checks them against fixed and adjustable bounds, and redraws the vLine graph whenever
 * the entries are valid. Any edit in the four boxes runs ValidateDimLevel and, if it passes,
 * rebuilds the graph points. Leaving a box reruns the check for that box alone and shows a message
 * on failure. Voltages are exchanged as tenths of a volt through Scale. DimLevelMin is the only
 * bound that can change, and RefreshDevel or RefreshDimDevelMin must set it before validation uses
 * a new lower limit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;

namespace StdTimeCtrlBoard.Graph
{
    public partial class DimLevel : UserControl
    {
        /// <summary>
        /// Voltage properties trade integers in tenths of a volt: 8.5 in the box reads as 85, and
        /// setting 85 writes 85 / 10.0 = 8.5.
        /// </summary>
        private const double Scale = 10.0;
        private const int DimLevelMax =100;
        /// <summary>
        /// Bounds for both voltage boxes, in volts; Xmax is also the x of the last graph point.
        /// </summary>
        private const int  Xmin =1;
        private const int  Xmax =10;
        private const int EmergencyModeLevelmin = 20;
        private const int EmergencyModeLevelmax = 50;
        /// <summary>
        /// Lower percent bound for both level boxes, changed at run time by the constructor and the
        /// Refresh methods.
        /// </summary>
        private int DimLevelMin = 10;
        
        public string DimLevelXMinTitle
        {
            get
            {
                return this.lblMin.Text;
            }
        }

        public string DimLevelXMAXTitle
        {
            get
            {
                return this.lblMax.Text;
            }
        }

        public string EmergencyModeLevelTitle {
            get
            {
                return this.lbl_eml.Text;
            }
        }

        /// <summary>
        /// Text is parsed as a float, then Convert.ToInt32 rounds halves to even: "12.5" gives 12
        /// and "13.5" gives 14.
        /// </summary>
        public int EmergencyModeLevel {
            get {
                return Convert.ToInt32( Convert.ToSingle(txt_eml.Text));
            }
            set {
                txt_eml.Text = value.ToString();
            }
        }


        public int DimLevelYMin
        {
            get
            {
                return Convert.ToInt32(Convert.ToSingle(txtYMin.Text));
            }
            set
            {
                txtYMin.Text = value.ToString();
            }
        }

        public int DimLevelYMax
        {
            get
            {
                return Convert.ToInt32(Convert.ToSingle(txtYMax.Text));
            }
            set
            {
                txtYMax.Text = value.ToString();
            }
        }

        /// <summary>
        /// Multiplies before rounding, so "8.5" gives 85.0, which becomes 85, and "8.54" gives
        /// 85.4, which also becomes 85.
        /// </summary>
        public int DimLevelXMin
        {
            get
            {
                return Convert.ToInt32(Convert.ToSingle(txtXMin.Text) * Scale);
            }
            set
            {
                txtXMin.Text = (value / Scale).ToString();
            }
        }

        public int DimLevelXMax
        {
            get
            {
                return Convert.ToInt32(Convert.ToSingle(txtXMax.Text) * Scale);
            }
            set
            {
                txtXMax.Text = (value / Scale).ToString();
            }
        }

        /// <summary>
        /// All four checks are stored before they are combined, so every box is checked even when
        /// an earlier one fails. Minimum boxes use "&lt;" against their maximum partner, and
        /// maximum boxes use "&gt;". A disabled txtXMin skips everything and reports true.
        /// </summary>
        public bool ValidateDimLevel
        {
            get
            {
                if (txtXMin.Enabled) {

                    bool xmin = Common.ValidateDecimal(true, true, Xmin, Xmax, txtXMin, txtXMax, "<", 1);
                    bool ymin = Common.ValidateDecimal(true, true, DimLevelMin, DimLevelMax, txtYMin, txtYMax, "<", 1);
                    bool xmax = Common.ValidateDecimal(true, true, Xmin, Xmax, txtXMax, txtXMin, ">", 1);
                    bool ymax = Common.ValidateDecimal(true, true, DimLevelMin, DimLevelMax, txtYMax, txtYMin, ">", 1);
                    if (txt_eml.Visible) {
                        bool eml = ValidateEmergencyModeLevel;
                        return xmin && ymin && xmax && ymax && eml;
                    }
                    else {
                        return xmin && ymin && xmax && ymax;
                    }
                }
                return true;
                
            }
        }

        public DimLevel()
        {
            InitializeComponent();
            LoadStringResource();

        }

        /// <summary>
        /// The stored minimum is what DimLevel_Load later writes into txtYMin and uses as the lower
        /// percent bound.
        /// </summary>
        public DimLevel(int minLevel)
        {
            DimLevelMin = minLevel;
            InitializeComponent();
            LoadStringResource();
        }

        private void LoadStringResource()
        {
            lblMin.Text = Labels.Graph1_10VMinTitle;
            lblMax.Text = Labels.Graph1_10VMaxTitle;
        }

        private void DimLevel_Load(object sender, EventArgs e)
        {
            RefreshDevel(DimLevelMin);
        }

        /// <summary>
        /// Setting txtYMin raises TextChanged only when the text actually changes, so the handler
        /// is also called directly to make sure the graph is rebuilt; it ignores its null
        /// arguments.
        /// </summary>
        public void RefreshDevel(int minValue)
        {
            DimLevelMin = minValue;
            txtYMin.Text = DimLevelMin.ToString();
            txtDimLevel_TextChanged(null, null);
        }

        /// <summary>
        /// Changes only the bound; the box text and the graph stay as they are until the next edit.
        /// </summary>
        public void RefreshDimDevelMin(int dimLevelMin) {
            DimLevelMin = dimLevelMin;
        }

        /// <summary>
        /// Draws a curve that is flat at the minimum level from 0 V to the minimum voltage, ramps
        /// to the maximum level at the maximum voltage, and stays flat up to Xmax. The defaults 1
        /// V/10 % and 8.5 V/100 % give (0,10), (1,10), (8.5,100), (10,100). When validation fails,
        /// the graph keeps its previous points.
        /// </summary>
        private void txtDimLevel_TextChanged(object sender, EventArgs e)
        {
            if (ValidateDimLevel)
            {
                txtXMin.ForeColor = txtYMin.ForeColor = txtXMax.ForeColor = txtYMax.ForeColor = Color.Black;
                List<PointF> val = new List<PointF>();
                float y1 = Convert.ToSingle(txtYMin.Text);
                float x1 = Convert.ToSingle(txtXMin.Text);
                float y2 = Convert.ToSingle(txtYMax.Text);
                float x2 = Convert.ToSingle(txtXMax.Text);
                val.Add(new PointF(0, y1));
                val.Add(new PointF(x1, y1));
                val.Add(new PointF(x2, y2));
                val.Add(new PointF(Xmax, y2));
                vLine.Datas = val.ToArray();
            }
            
        }

        private void txtXMin_Leave(object sender, EventArgs e)
        {
            string msg = MessageTips.DimLevelFormVMinMsg;
            ValidateLeave(Xmin, Xmax, txtXMin, txtXMax, "<", msg);
        }

        /// <summary>
        /// Shared by the four Leave handlers: it reruns the single-box check with the given bounds,
        /// partner box and comparison, and shows msg only on failure.
        /// </summary>
        private void ValidateLeave(int min,int max, TextBox currentTextBox, TextBox compareTextBox,string compare, string msg) {
            bool xminR = Common.ValidateDecimal(true, true, min, max, currentTextBox, compareTextBox, compare, 1);
            if (!xminR)
            {
                MessageBox.Show(msg);
            }
        }

        private void txtYMin_Leave(object sender, EventArgs e)
        {
            // The message is filled with the current bounds, for example 10 and 100.
            string msg = string.Format(MessageTips.DimLevelFormPMinMsg, DimLevelMin, DimLevelMax);
            ValidateLeave(DimLevelMin, DimLevelMax, txtYMin, txtYMax, "<", msg);
        }

        private void txtXMax_Leave(object sender, EventArgs e)
        {
            string msg = MessageTips.DimLevelFormVMaxMsg;
            ValidateLeave(Xmin, Xmax, txtXMax, txtXMin, ">", msg);
        }

        private void txtYMax_Leave(object sender, EventArgs e)
        {
            string msg = string.Format(MessageTips.DimLevelFormPMaxMsg, DimLevelMin, DimLevelMax);
            ValidateLeave(DimLevelMin, DimLevelMax, txtYMax, txtYMin, ">", msg);
        }

        private void txt_eml_TextChanged(object sender, EventArgs e) {
            if (ValidateEmergencyModeLevel) {
                txt_eml.ForeColor = Color.Black;
            }
            else {
                txt_eml.ForeColor = Color.Red;
            }
        }


        /// <summary>
        /// The setter shows or hides the emergency label, box and unit together; the getter reports
        /// the box's Enabled state, which the setter does not change.
        /// </summary>
        public bool Emergency {
            get {
                return this.txt_eml.Enabled;
            }
            set {
                this.lbl_eml.Visible = this.txt_eml.Visible = this.lbl_emlUnit.Visible = value;
            }
        }

        /// <summary>
        /// Accepts whole numbers from 20 to 50 inclusive. With "35.5" or non-numeric text,
        /// parsing fails and the result is false. A disabled box
        /// also gives false.
        /// </summary>
        public bool ValidateEmergencyModeLevel {

            get {
                if (txt_eml.Enabled) {
                    int val;
                    if (int.TryParse(txt_eml.Text, out val) && val >= EmergencyModeLevelmin && val <= EmergencyModeLevelmax) {

                        return true;
                    }
                }
                return false;
            }

        }

        /// <summary>
        /// Nothing is checked or shown while the box is disabled.
        /// </summary>
        private void txt_eml_Leave(object sender, EventArgs e) {
            if (txt_eml.Enabled) {
                if (!ValidateEmergencyModeLevel) {
                    string msg = MessageTips.DimLevelFormEmergencyModeLevel;
                    MessageBox.Show(msg);
                }
            }
            
           
        }
    }
}
