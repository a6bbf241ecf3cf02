/*
 * Pairs a "-"/"+" combo box with a PwmLine chart. Each selection change rebuilds the line from
 * MinValue, MaxValue and YScale, which are read only at that moment.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace StdTimeCtrlBoard.Graph {
    public partial class PwmGraph : UserControl {
        public PwmGraph() {
            InitializeComponent();
        }

        public int MinValue { get; set; }
        public int MaxValue { get; set; }
        public int YScale { get; set; }

        /// <summary> 正逻辑 </summary>
        public void SetP() {
            // Positive logic draws a line rising from MinValue at x = 0 to MaxValue at x =
            // MaxValue. Refresh repaints at once.
            pwmLine1.DatasMin = new PointF(0, (float)MinValue);
            pwmLine1.DatasMax = new PointF((float)MaxValue, (float)MaxValue);
            pwmLine1.YScale = YScale;
            pwmLine1.Refresh();
        }

        /// <summary> 负逻逻辑 </summary>
        public void SetN() {
            // Negative logic swaps the Y ends, so the line falls.
            pwmLine1.DatasMin = new PointF(0, (float)MaxValue);
            pwmLine1.DatasMax = new PointF((float)MaxValue, (float)MinValue);
            pwmLine1.YScale = YScale;
            pwmLine1.Refresh();
        }

        /// <summary> 获取正负逻辑状态 </summary>
        /// <returns>1:+    |    0:-</returns>
        public int GetSelectIndex() {
            return cbPWM.SelectedIndex;
        }

        /// <summary> 设置正负逻辑状态 </summary>
        /// <param name="index">1:+    |    0:-</param>
        public void SetSelectIndex(int index) {
            // A different index raises SelectedIndexChanged and redraws the line.
            cbPWM.SelectedIndex = index;
        }

        private void PwmGraph_Load(object sender, EventArgs e) {
            lblPWMHead.Text = Properties.Labels.LBLPWMTitle;
            lblPWM.Text = Properties.Labels.TXTPWMTitle;
            // When nothing is selected, "+" is chosen, which draws the first line.
            if (cbPWM.SelectedIndex < 0)
                cbPWM.SelectedIndex = 1;
        }

        private void cbPWM_SelectedIndexChanged(object sender, EventArgs e) {
            SetPwmNp();
        }

        /// <summary>
        /// 根据 目前的选择index，变更极性
        /// </summary>
        public void SetPwmNp() {
            // Any index other than 1, including −1, is treated as negative.
            if (cbPWM.SelectedIndex == 1) SetP();
            else SetN();
        }




    }
}
