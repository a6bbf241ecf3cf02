namespace StdTimeCtrlBoard.Graph
{
    partial class HalfDayDynamic
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelHead = new System.Windows.Forms.Panel();
            this.cbLocation = new System.Windows.Forms.ComboBox();
            this.rbEnable = new System.Windows.Forms.RadioButton();
            this.rbDisable = new System.Windows.Forms.RadioButton();
            this.lblLocation = new System.Windows.Forms.Label();
            this.lblOverride = new System.Windows.Forms.Label();
            this.lbl_LevelTwoStartValue = new System.Windows.Forms.Label();
            this.lbl_TimeTwoStopTitle = new System.Windows.Forms.Label();
            this.gb_DimTwo = new System.Windows.Forms.GroupBox();
            this.lbl_LevelTwoMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelTwoStop = new System.Windows.Forms.Label();
            this.lbl_LevelTwoStart = new System.Windows.Forms.Label();
            this.hsb_LevelTwo = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeTwo = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeTwoStop = new System.Windows.Forms.Label();
            this.lbl_TimeTwoStart = new System.Windows.Forms.Label();
            this.lbl_TimeTwoStopValue = new System.Windows.Forms.Label();
            this.lbl_LevelTwoStartTitle = new System.Windows.Forms.Label();
            this.lbl_LevelOneStartValue = new System.Windows.Forms.Label();
            this.lbl_LevelOneStartTitle = new System.Windows.Forms.Label();
            this.lbl_TimeOneStopTitle = new System.Windows.Forms.Label();
            this.lbl_TimeOneStopValue = new System.Windows.Forms.Label();
            this.gb_DimOne = new System.Windows.Forms.GroupBox();
            this.lbl_LevelOneMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelOneStop = new System.Windows.Forms.Label();
            this.lbl_LevelOneStart = new System.Windows.Forms.Label();
            this.hsb_LevelOne = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeOne = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeOneStop = new System.Windows.Forms.Label();
            this.lbl_TimeOneStart = new System.Windows.Forms.Label();
            this.lbl_LevelThreeStartValue = new System.Windows.Forms.Label();
            this.lbl_TimeThreeStopTitle = new System.Windows.Forms.Label();
            this.gb_DimThree = new System.Windows.Forms.GroupBox();
            this.lbl_LevelThreeMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelThreeStop = new System.Windows.Forms.Label();
            this.lbl_LevelThreeStart = new System.Windows.Forms.Label();
            this.hsb_LevelThree = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeThree = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeThreeStop = new System.Windows.Forms.Label();
            this.lbl_TimeThreeStart = new System.Windows.Forms.Label();
            this.lbl_TimeThreeStopValue = new System.Windows.Forms.Label();
            this.lbl_LevelThreeStartTitle = new System.Windows.Forms.Label();
            this.lbl_LevelFourStartValue = new System.Windows.Forms.Label();
            this.lbl_TimeFourStopTitle = new System.Windows.Forms.Label();
            this.gb_DimFour = new System.Windows.Forms.GroupBox();
            this.lbl_LevelFourMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelFourStop = new System.Windows.Forms.Label();
            this.lbl_LevelFourStart = new System.Windows.Forms.Label();
            this.hsb_LevelFour = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeFour = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeFourStop = new System.Windows.Forms.Label();
            this.lbl_TimeFourStart = new System.Windows.Forms.Label();
            this.lbl_TimeFourStopValue = new System.Windows.Forms.Label();
            this.lbl_LevelFourStartTitle = new System.Windows.Forms.Label();
            this.lbl_LevelFiveStartValue = new System.Windows.Forms.Label();
            this.gb_DimFive = new System.Windows.Forms.GroupBox();
            this.lbl_LevelFiveMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelFiveStop = new System.Windows.Forms.Label();
            this.lbl_LevelFiveStart = new System.Windows.Forms.Label();
            this.hsb_LevelFive = new System.Windows.Forms.HScrollBar();
            this.lbl_LevelFiveStartTitle = new System.Windows.Forms.Label();
            this.halfDayGraph = new HalfDayGraph(this.components);
            this.panelHead.SuspendLayout();
            this.gb_DimTwo.SuspendLayout();
            this.gb_DimOne.SuspendLayout();
            this.gb_DimThree.SuspendLayout();
            this.gb_DimFour.SuspendLayout();
            this.gb_DimFive.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.cbLocation);
            this.panelHead.Controls.Add(this.rbEnable);
            this.panelHead.Controls.Add(this.rbDisable);
            this.panelHead.Controls.Add(this.lblLocation);
            this.panelHead.Controls.Add(this.lblOverride);
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(290, 36);
            this.panelHead.TabIndex = 0;
            // 
            // cbLocation
            // 
            this.cbLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLocation.Enabled = false;
            this.cbLocation.FormattingEnabled = true;
            this.cbLocation.Location = new System.Drawing.Point(83, 5);
            this.cbLocation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cbLocation.Name = "cbLocation";
            this.cbLocation.Size = new System.Drawing.Size(152, 23);
            this.cbLocation.TabIndex = 1;
            this.cbLocation.SelectedIndexChanged += new System.EventHandler(this.cbLocation_SelectedIndexChanged);
            // 
            // rbEnable
            // 
            this.rbEnable.AutoSize = true;
            this.rbEnable.Checked = true;
            this.rbEnable.Location = new System.Drawing.Point(167, 8);
            this.rbEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbEnable.Name = "rbEnable";
            this.rbEnable.Size = new System.Drawing.Size(64, 19);
            this.rbEnable.TabIndex = 3;
            this.rbEnable.TabStop = true;
            this.rbEnable.Text = "Enable";
            this.rbEnable.UseVisualStyleBackColor = true;
            this.rbEnable.Visible = false;
            this.rbEnable.CheckedChanged += new System.EventHandler(this.rbEnable_CheckedChanged);
            // 
            // rbDisable
            // 
            this.rbDisable.AutoSize = true;
            this.rbDisable.Location = new System.Drawing.Point(84, 6);
            this.rbDisable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDisable.Name = "rbDisable";
            this.rbDisable.Size = new System.Drawing.Size(68, 19);
            this.rbDisable.TabIndex = 1;
            this.rbDisable.Text = "Disable";
            this.rbDisable.UseVisualStyleBackColor = true;
            this.rbDisable.Visible = false;
            this.rbDisable.CheckedChanged += new System.EventHandler(this.rbDisable_CheckedChanged);
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(14, 8);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(54, 15);
            this.lblLocation.TabIndex = 2;
            this.lblLocation.Text = "Location";
            // 
            // lblOverride
            // 
            this.lblOverride.AutoSize = true;
            this.lblOverride.Location = new System.Drawing.Point(14, 6);
            this.lblOverride.Name = "lblOverride";
            this.lblOverride.Size = new System.Drawing.Size(53, 15);
            this.lblOverride.TabIndex = 1;
            this.lblOverride.Text = "Override";
            this.lblOverride.Visible = false;
            // 
            // lbl_LevelTwoStartValue
            // 
            this.lbl_LevelTwoStartValue.AutoSize = true;
            this.lbl_LevelTwoStartValue.Location = new System.Drawing.Point(601, 112);
            this.lbl_LevelTwoStartValue.Name = "lbl_LevelTwoStartValue";
            this.lbl_LevelTwoStartValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_LevelTwoStartValue.TabIndex = 55;
            this.lbl_LevelTwoStartValue.Text = "15:00";
            // 
            // lbl_TimeTwoStopTitle
            // 
            this.lbl_TimeTwoStopTitle.AutoSize = true;
            this.lbl_TimeTwoStopTitle.Location = new System.Drawing.Point(590, 136);
            this.lbl_TimeTwoStopTitle.Name = "lbl_TimeTwoStopTitle";
            this.lbl_TimeTwoStopTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_TimeTwoStopTitle.TabIndex = 53;
            this.lbl_TimeTwoStopTitle.Text = "Stop time";
            // 
            // gb_DimTwo
            // 
            this.gb_DimTwo.Controls.Add(this.lbl_LevelTwoMiddle);
            this.gb_DimTwo.Controls.Add(this.lbl_LevelTwoStop);
            this.gb_DimTwo.Controls.Add(this.lbl_LevelTwoStart);
            this.gb_DimTwo.Controls.Add(this.hsb_LevelTwo);
            this.gb_DimTwo.Controls.Add(this.hsb_TimeTwo);
            this.gb_DimTwo.Controls.Add(this.lbl_TimeTwoStop);
            this.gb_DimTwo.Controls.Add(this.lbl_TimeTwoStart);
            this.gb_DimTwo.Enabled = false;
            this.gb_DimTwo.Location = new System.Drawing.Point(295, 90);
            this.gb_DimTwo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimTwo.Name = "gb_DimTwo";
            this.gb_DimTwo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimTwo.Size = new System.Drawing.Size(292, 88);
            this.gb_DimTwo.TabIndex = 51;
            this.gb_DimTwo.TabStop = false;
            this.gb_DimTwo.Text = "Adjust Light Level 2";
            // 
            // lbl_LevelTwoMiddle
            // 
            this.lbl_LevelTwoMiddle.AutoSize = true;
            this.lbl_LevelTwoMiddle.Location = new System.Drawing.Point(127, 34);
            this.lbl_LevelTwoMiddle.Name = "lbl_LevelTwoMiddle";
            this.lbl_LevelTwoMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelTwoMiddle.TabIndex = 39;
            this.lbl_LevelTwoMiddle.Text = "100%";
            // 
            // lbl_LevelTwoStop
            // 
            this.lbl_LevelTwoStop.AutoSize = true;
            this.lbl_LevelTwoStop.Location = new System.Drawing.Point(245, 33);
            this.lbl_LevelTwoStop.Name = "lbl_LevelTwoStop";
            this.lbl_LevelTwoStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelTwoStop.TabIndex = 38;
            this.lbl_LevelTwoStop.Text = "100%";
            // 
            // lbl_LevelTwoStart
            // 
            this.lbl_LevelTwoStart.AutoSize = true;
            this.lbl_LevelTwoStart.Location = new System.Drawing.Point(5, 33);
            this.lbl_LevelTwoStart.Name = "lbl_LevelTwoStart";
            this.lbl_LevelTwoStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelTwoStart.TabIndex = 37;
            this.lbl_LevelTwoStart.Text = "0%";
            // 
            // hsb_LevelTwo
            // 
            this.hsb_LevelTwo.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelTwo.Location = new System.Drawing.Point(7, 15);
            this.hsb_LevelTwo.Maximum = 109;
            this.hsb_LevelTwo.Name = "hsb_LevelTwo";
            this.hsb_LevelTwo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelTwo.Size = new System.Drawing.Size(275, 18);
            this.hsb_LevelTwo.TabIndex = 36;
            this.hsb_LevelTwo.ValueChanged += new System.EventHandler(this.hsb_LevelTwo_ValueChanged);
            // 
            // hsb_TimeTwo
            // 
            this.hsb_TimeTwo.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeTwo.Location = new System.Drawing.Point(7, 49);
            this.hsb_TimeTwo.Maximum = 1149;
            this.hsb_TimeTwo.Name = "hsb_TimeTwo";
            this.hsb_TimeTwo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeTwo.Size = new System.Drawing.Size(275, 18);
            this.hsb_TimeTwo.TabIndex = 33;
            this.hsb_TimeTwo.ValueChanged += new System.EventHandler(this.hsb_TimeTwo_ValueChanged);
            // 
            // lbl_TimeTwoStop
            // 
            this.lbl_TimeTwoStop.AutoSize = true;
            this.lbl_TimeTwoStop.Location = new System.Drawing.Point(238, 69);
            this.lbl_TimeTwoStop.Name = "lbl_TimeTwoStop";
            this.lbl_TimeTwoStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeTwoStop.TabIndex = 35;
            this.lbl_TimeTwoStop.Text = "10:00";
            // 
            // lbl_TimeTwoStart
            // 
            this.lbl_TimeTwoStart.AutoSize = true;
            this.lbl_TimeTwoStart.Location = new System.Drawing.Point(5, 69);
            this.lbl_TimeTwoStart.Name = "lbl_TimeTwoStart";
            this.lbl_TimeTwoStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeTwoStart.TabIndex = 34;
            this.lbl_TimeTwoStart.Text = "15:00";
            // 
            // lbl_TimeTwoStopValue
            // 
            this.lbl_TimeTwoStopValue.AutoSize = true;
            this.lbl_TimeTwoStopValue.Location = new System.Drawing.Point(605, 159);
            this.lbl_TimeTwoStopValue.Name = "lbl_TimeTwoStopValue";
            this.lbl_TimeTwoStopValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeTwoStopValue.TabIndex = 52;
            this.lbl_TimeTwoStopValue.Text = "15:00";
            // 
            // lbl_LevelTwoStartTitle
            // 
            this.lbl_LevelTwoStartTitle.AutoSize = true;
            this.lbl_LevelTwoStartTitle.Location = new System.Drawing.Point(590, 94);
            this.lbl_LevelTwoStartTitle.Name = "lbl_LevelTwoStartTitle";
            this.lbl_LevelTwoStartTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_LevelTwoStartTitle.TabIndex = 54;
            this.lbl_LevelTwoStartTitle.Text = "Start time";
            // 
            // lbl_LevelOneStartValue
            // 
            this.lbl_LevelOneStartValue.AutoSize = true;
            this.lbl_LevelOneStartValue.Location = new System.Drawing.Point(599, 28);
            this.lbl_LevelOneStartValue.Name = "lbl_LevelOneStartValue";
            this.lbl_LevelOneStartValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_LevelOneStartValue.TabIndex = 50;
            this.lbl_LevelOneStartValue.Text = "15:00";
            // 
            // lbl_LevelOneStartTitle
            // 
            this.lbl_LevelOneStartTitle.AutoSize = true;
            this.lbl_LevelOneStartTitle.Location = new System.Drawing.Point(588, 8);
            this.lbl_LevelOneStartTitle.Name = "lbl_LevelOneStartTitle";
            this.lbl_LevelOneStartTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_LevelOneStartTitle.TabIndex = 49;
            this.lbl_LevelOneStartTitle.Text = "Start time";
            // 
            // lbl_TimeOneStopTitle
            // 
            this.lbl_TimeOneStopTitle.AutoSize = true;
            this.lbl_TimeOneStopTitle.Location = new System.Drawing.Point(588, 49);
            this.lbl_TimeOneStopTitle.Name = "lbl_TimeOneStopTitle";
            this.lbl_TimeOneStopTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_TimeOneStopTitle.TabIndex = 48;
            this.lbl_TimeOneStopTitle.Text = "Stop time";
            // 
            // lbl_TimeOneStopValue
            // 
            this.lbl_TimeOneStopValue.AutoSize = true;
            this.lbl_TimeOneStopValue.Location = new System.Drawing.Point(603, 69);
            this.lbl_TimeOneStopValue.Name = "lbl_TimeOneStopValue";
            this.lbl_TimeOneStopValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeOneStopValue.TabIndex = 47;
            this.lbl_TimeOneStopValue.Text = "15:00";
            // 
            // gb_DimOne
            // 
            this.gb_DimOne.Controls.Add(this.lbl_LevelOneMiddle);
            this.gb_DimOne.Controls.Add(this.lbl_LevelOneStop);
            this.gb_DimOne.Controls.Add(this.lbl_LevelOneStart);
            this.gb_DimOne.Controls.Add(this.hsb_LevelOne);
            this.gb_DimOne.Controls.Add(this.hsb_TimeOne);
            this.gb_DimOne.Controls.Add(this.lbl_TimeOneStop);
            this.gb_DimOne.Controls.Add(this.lbl_TimeOneStart);
            this.gb_DimOne.Enabled = false;
            this.gb_DimOne.Location = new System.Drawing.Point(295, 2);
            this.gb_DimOne.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimOne.Name = "gb_DimOne";
            this.gb_DimOne.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimOne.Size = new System.Drawing.Size(292, 88);
            this.gb_DimOne.TabIndex = 46;
            this.gb_DimOne.TabStop = false;
            this.gb_DimOne.Text = "Adjust Light Level 1";
            // 
            // lbl_LevelOneMiddle
            // 
            this.lbl_LevelOneMiddle.AutoSize = true;
            this.lbl_LevelOneMiddle.Location = new System.Drawing.Point(125, 35);
            this.lbl_LevelOneMiddle.Name = "lbl_LevelOneMiddle";
            this.lbl_LevelOneMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelOneMiddle.TabIndex = 39;
            this.lbl_LevelOneMiddle.Text = "100%";
            // 
            // lbl_LevelOneStop
            // 
            this.lbl_LevelOneStop.AutoSize = true;
            this.lbl_LevelOneStop.Location = new System.Drawing.Point(243, 35);
            this.lbl_LevelOneStop.Name = "lbl_LevelOneStop";
            this.lbl_LevelOneStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelOneStop.TabIndex = 38;
            this.lbl_LevelOneStop.Text = "100%";
            // 
            // lbl_LevelOneStart
            // 
            this.lbl_LevelOneStart.AutoSize = true;
            this.lbl_LevelOneStart.Location = new System.Drawing.Point(3, 35);
            this.lbl_LevelOneStart.Name = "lbl_LevelOneStart";
            this.lbl_LevelOneStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelOneStart.TabIndex = 37;
            this.lbl_LevelOneStart.Text = "0%";
            // 
            // hsb_LevelOne
            // 
            this.hsb_LevelOne.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelOne.Location = new System.Drawing.Point(5, 16);
            this.hsb_LevelOne.Maximum = 109;
            this.hsb_LevelOne.Name = "hsb_LevelOne";
            this.hsb_LevelOne.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelOne.Size = new System.Drawing.Size(275, 18);
            this.hsb_LevelOne.TabIndex = 36;
            this.hsb_LevelOne.ValueChanged += new System.EventHandler(this.hsb_LevelOne_ValueChanged);
            // 
            // hsb_TimeOne
            // 
            this.hsb_TimeOne.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeOne.Location = new System.Drawing.Point(5, 51);
            this.hsb_TimeOne.Maximum = 1149;
            this.hsb_TimeOne.Name = "hsb_TimeOne";
            this.hsb_TimeOne.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeOne.Size = new System.Drawing.Size(275, 18);
            this.hsb_TimeOne.TabIndex = 33;
            this.hsb_TimeOne.ValueChanged += new System.EventHandler(this.hsb_TimeOne_ValueChanged);
            // 
            // lbl_TimeOneStop
            // 
            this.lbl_TimeOneStop.AutoSize = true;
            this.lbl_TimeOneStop.Location = new System.Drawing.Point(236, 71);
            this.lbl_TimeOneStop.Name = "lbl_TimeOneStop";
            this.lbl_TimeOneStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeOneStop.TabIndex = 35;
            this.lbl_TimeOneStop.Text = "10:00";
            // 
            // lbl_TimeOneStart
            // 
            this.lbl_TimeOneStart.AutoSize = true;
            this.lbl_TimeOneStart.Location = new System.Drawing.Point(3, 71);
            this.lbl_TimeOneStart.Name = "lbl_TimeOneStart";
            this.lbl_TimeOneStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeOneStart.TabIndex = 34;
            this.lbl_TimeOneStart.Text = "15:00";
            // 
            // lbl_LevelThreeStartValue
            // 
            this.lbl_LevelThreeStartValue.AutoSize = true;
            this.lbl_LevelThreeStartValue.Location = new System.Drawing.Point(601, 205);
            this.lbl_LevelThreeStartValue.Name = "lbl_LevelThreeStartValue";
            this.lbl_LevelThreeStartValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_LevelThreeStartValue.TabIndex = 60;
            this.lbl_LevelThreeStartValue.Text = "15:00";
            // 
            // lbl_TimeThreeStopTitle
            // 
            this.lbl_TimeThreeStopTitle.AutoSize = true;
            this.lbl_TimeThreeStopTitle.Location = new System.Drawing.Point(590, 227);
            this.lbl_TimeThreeStopTitle.Name = "lbl_TimeThreeStopTitle";
            this.lbl_TimeThreeStopTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_TimeThreeStopTitle.TabIndex = 58;
            this.lbl_TimeThreeStopTitle.Text = "Stop time";
            // 
            // gb_DimThree
            // 
            this.gb_DimThree.Controls.Add(this.lbl_LevelThreeMiddle);
            this.gb_DimThree.Controls.Add(this.lbl_LevelThreeStop);
            this.gb_DimThree.Controls.Add(this.lbl_LevelThreeStart);
            this.gb_DimThree.Controls.Add(this.hsb_LevelThree);
            this.gb_DimThree.Controls.Add(this.hsb_TimeThree);
            this.gb_DimThree.Controls.Add(this.lbl_TimeThreeStop);
            this.gb_DimThree.Controls.Add(this.lbl_TimeThreeStart);
            this.gb_DimThree.Enabled = false;
            this.gb_DimThree.Location = new System.Drawing.Point(295, 178);
            this.gb_DimThree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimThree.Name = "gb_DimThree";
            this.gb_DimThree.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimThree.Size = new System.Drawing.Size(292, 88);
            this.gb_DimThree.TabIndex = 56;
            this.gb_DimThree.TabStop = false;
            this.gb_DimThree.Text = "Adjust Light Level 3";
            // 
            // lbl_LevelThreeMiddle
            // 
            this.lbl_LevelThreeMiddle.AutoSize = true;
            this.lbl_LevelThreeMiddle.Location = new System.Drawing.Point(127, 35);
            this.lbl_LevelThreeMiddle.Name = "lbl_LevelThreeMiddle";
            this.lbl_LevelThreeMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelThreeMiddle.TabIndex = 39;
            this.lbl_LevelThreeMiddle.Text = "100%";
            // 
            // lbl_LevelThreeStop
            // 
            this.lbl_LevelThreeStop.AutoSize = true;
            this.lbl_LevelThreeStop.Location = new System.Drawing.Point(245, 35);
            this.lbl_LevelThreeStop.Name = "lbl_LevelThreeStop";
            this.lbl_LevelThreeStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelThreeStop.TabIndex = 38;
            this.lbl_LevelThreeStop.Text = "100%";
            // 
            // lbl_LevelThreeStart
            // 
            this.lbl_LevelThreeStart.AutoSize = true;
            this.lbl_LevelThreeStart.Location = new System.Drawing.Point(5, 35);
            this.lbl_LevelThreeStart.Name = "lbl_LevelThreeStart";
            this.lbl_LevelThreeStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelThreeStart.TabIndex = 37;
            this.lbl_LevelThreeStart.Text = "0%";
            // 
            // hsb_LevelThree
            // 
            this.hsb_LevelThree.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelThree.Location = new System.Drawing.Point(7, 15);
            this.hsb_LevelThree.Maximum = 109;
            this.hsb_LevelThree.Name = "hsb_LevelThree";
            this.hsb_LevelThree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelThree.Size = new System.Drawing.Size(275, 18);
            this.hsb_LevelThree.TabIndex = 36;
            this.hsb_LevelThree.ValueChanged += new System.EventHandler(this.hsb_LevelThree_ValueChanged);
            // 
            // hsb_TimeThree
            // 
            this.hsb_TimeThree.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeThree.Location = new System.Drawing.Point(7, 51);
            this.hsb_TimeThree.Maximum = 1149;
            this.hsb_TimeThree.Name = "hsb_TimeThree";
            this.hsb_TimeThree.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeThree.Size = new System.Drawing.Size(275, 18);
            this.hsb_TimeThree.TabIndex = 33;
            this.hsb_TimeThree.ValueChanged += new System.EventHandler(this.hsb_TimeThree_ValueChanged);
            // 
            // lbl_TimeThreeStop
            // 
            this.lbl_TimeThreeStop.AutoSize = true;
            this.lbl_TimeThreeStop.Location = new System.Drawing.Point(238, 70);
            this.lbl_TimeThreeStop.Name = "lbl_TimeThreeStop";
            this.lbl_TimeThreeStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeThreeStop.TabIndex = 35;
            this.lbl_TimeThreeStop.Text = "10:00";
            // 
            // lbl_TimeThreeStart
            // 
            this.lbl_TimeThreeStart.AutoSize = true;
            this.lbl_TimeThreeStart.Location = new System.Drawing.Point(5, 70);
            this.lbl_TimeThreeStart.Name = "lbl_TimeThreeStart";
            this.lbl_TimeThreeStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeThreeStart.TabIndex = 34;
            this.lbl_TimeThreeStart.Text = "15:00";
            // 
            // lbl_TimeThreeStopValue
            // 
            this.lbl_TimeThreeStopValue.AutoSize = true;
            this.lbl_TimeThreeStopValue.Location = new System.Drawing.Point(605, 246);
            this.lbl_TimeThreeStopValue.Name = "lbl_TimeThreeStopValue";
            this.lbl_TimeThreeStopValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeThreeStopValue.TabIndex = 57;
            this.lbl_TimeThreeStopValue.Text = "15:00";
            // 
            // lbl_LevelThreeStartTitle
            // 
            this.lbl_LevelThreeStartTitle.AutoSize = true;
            this.lbl_LevelThreeStartTitle.Location = new System.Drawing.Point(590, 183);
            this.lbl_LevelThreeStartTitle.Name = "lbl_LevelThreeStartTitle";
            this.lbl_LevelThreeStartTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_LevelThreeStartTitle.TabIndex = 59;
            this.lbl_LevelThreeStartTitle.Text = "Start time";
            // 
            // lbl_LevelFourStartValue
            // 
            this.lbl_LevelFourStartValue.AutoSize = true;
            this.lbl_LevelFourStartValue.Location = new System.Drawing.Point(601, 293);
            this.lbl_LevelFourStartValue.Name = "lbl_LevelFourStartValue";
            this.lbl_LevelFourStartValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_LevelFourStartValue.TabIndex = 65;
            this.lbl_LevelFourStartValue.Text = "15:00";
            // 
            // lbl_TimeFourStopTitle
            // 
            this.lbl_TimeFourStopTitle.AutoSize = true;
            this.lbl_TimeFourStopTitle.Location = new System.Drawing.Point(590, 319);
            this.lbl_TimeFourStopTitle.Name = "lbl_TimeFourStopTitle";
            this.lbl_TimeFourStopTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_TimeFourStopTitle.TabIndex = 63;
            this.lbl_TimeFourStopTitle.Text = "Stop time";
            // 
            // gb_DimFour
            // 
            this.gb_DimFour.Controls.Add(this.lbl_LevelFourMiddle);
            this.gb_DimFour.Controls.Add(this.lbl_LevelFourStop);
            this.gb_DimFour.Controls.Add(this.lbl_LevelFourStart);
            this.gb_DimFour.Controls.Add(this.hsb_LevelFour);
            this.gb_DimFour.Controls.Add(this.hsb_TimeFour);
            this.gb_DimFour.Controls.Add(this.lbl_TimeFourStop);
            this.gb_DimFour.Controls.Add(this.lbl_TimeFourStart);
            this.gb_DimFour.Enabled = false;
            this.gb_DimFour.Location = new System.Drawing.Point(295, 267);
            this.gb_DimFour.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFour.Name = "gb_DimFour";
            this.gb_DimFour.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFour.Size = new System.Drawing.Size(292, 88);
            this.gb_DimFour.TabIndex = 61;
            this.gb_DimFour.TabStop = false;
            this.gb_DimFour.Text = "Adjust Light Level 4";
            // 
            // lbl_LevelFourMiddle
            // 
            this.lbl_LevelFourMiddle.AutoSize = true;
            this.lbl_LevelFourMiddle.Location = new System.Drawing.Point(127, 35);
            this.lbl_LevelFourMiddle.Name = "lbl_LevelFourMiddle";
            this.lbl_LevelFourMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFourMiddle.TabIndex = 39;
            this.lbl_LevelFourMiddle.Text = "100%";
            // 
            // lbl_LevelFourStop
            // 
            this.lbl_LevelFourStop.AutoSize = true;
            this.lbl_LevelFourStop.Location = new System.Drawing.Point(245, 35);
            this.lbl_LevelFourStop.Name = "lbl_LevelFourStop";
            this.lbl_LevelFourStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFourStop.TabIndex = 38;
            this.lbl_LevelFourStop.Text = "100%";
            // 
            // lbl_LevelFourStart
            // 
            this.lbl_LevelFourStart.AutoSize = true;
            this.lbl_LevelFourStart.Location = new System.Drawing.Point(5, 35);
            this.lbl_LevelFourStart.Name = "lbl_LevelFourStart";
            this.lbl_LevelFourStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelFourStart.TabIndex = 37;
            this.lbl_LevelFourStart.Text = "0%";
            // 
            // hsb_LevelFour
            // 
            this.hsb_LevelFour.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelFour.Location = new System.Drawing.Point(7, 15);
            this.hsb_LevelFour.Maximum = 109;
            this.hsb_LevelFour.Name = "hsb_LevelFour";
            this.hsb_LevelFour.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelFour.Size = new System.Drawing.Size(275, 18);
            this.hsb_LevelFour.TabIndex = 36;
            this.hsb_LevelFour.ValueChanged += new System.EventHandler(this.hsb_LevelFour_ValueChanged);
            // 
            // hsb_TimeFour
            // 
            this.hsb_TimeFour.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeFour.Location = new System.Drawing.Point(7, 52);
            this.hsb_TimeFour.Maximum = 1149;
            this.hsb_TimeFour.Name = "hsb_TimeFour";
            this.hsb_TimeFour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeFour.Size = new System.Drawing.Size(275, 18);
            this.hsb_TimeFour.TabIndex = 33;
            this.hsb_TimeFour.ValueChanged += new System.EventHandler(this.hsb_TimeFour_ValueChanged);
            // 
            // lbl_TimeFourStop
            // 
            this.lbl_TimeFourStop.AutoSize = true;
            this.lbl_TimeFourStop.Location = new System.Drawing.Point(238, 71);
            this.lbl_TimeFourStop.Name = "lbl_TimeFourStop";
            this.lbl_TimeFourStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeFourStop.TabIndex = 35;
            this.lbl_TimeFourStop.Text = "10:00";
            // 
            // lbl_TimeFourStart
            // 
            this.lbl_TimeFourStart.AutoSize = true;
            this.lbl_TimeFourStart.Location = new System.Drawing.Point(5, 71);
            this.lbl_TimeFourStart.Name = "lbl_TimeFourStart";
            this.lbl_TimeFourStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeFourStart.TabIndex = 34;
            this.lbl_TimeFourStart.Text = "15:00";
            // 
            // lbl_TimeFourStopValue
            // 
            this.lbl_TimeFourStopValue.AutoSize = true;
            this.lbl_TimeFourStopValue.Location = new System.Drawing.Point(605, 338);
            this.lbl_TimeFourStopValue.Name = "lbl_TimeFourStopValue";
            this.lbl_TimeFourStopValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeFourStopValue.TabIndex = 62;
            this.lbl_TimeFourStopValue.Text = "15:00";
            // 
            // lbl_LevelFourStartTitle
            // 
            this.lbl_LevelFourStartTitle.AutoSize = true;
            this.lbl_LevelFourStartTitle.Location = new System.Drawing.Point(590, 273);
            this.lbl_LevelFourStartTitle.Name = "lbl_LevelFourStartTitle";
            this.lbl_LevelFourStartTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_LevelFourStartTitle.TabIndex = 64;
            this.lbl_LevelFourStartTitle.Text = "Start time";
            // 
            // lbl_LevelFiveStartValue
            // 
            this.lbl_LevelFiveStartValue.AutoSize = true;
            this.lbl_LevelFiveStartValue.Location = new System.Drawing.Point(601, 385);
            this.lbl_LevelFiveStartValue.Name = "lbl_LevelFiveStartValue";
            this.lbl_LevelFiveStartValue.Size = new System.Drawing.Size(38, 15);
            this.lbl_LevelFiveStartValue.TabIndex = 68;
            this.lbl_LevelFiveStartValue.Text = "15:00";
            // 
            // gb_DimFive
            // 
            this.gb_DimFive.Controls.Add(this.lbl_LevelFiveMiddle);
            this.gb_DimFive.Controls.Add(this.lbl_LevelFiveStop);
            this.gb_DimFive.Controls.Add(this.lbl_LevelFiveStart);
            this.gb_DimFive.Controls.Add(this.hsb_LevelFive);
            this.gb_DimFive.Enabled = false;
            this.gb_DimFive.Location = new System.Drawing.Point(295, 356);
            this.gb_DimFive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFive.Name = "gb_DimFive";
            this.gb_DimFive.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFive.Size = new System.Drawing.Size(292, 52);
            this.gb_DimFive.TabIndex = 66;
            this.gb_DimFive.TabStop = false;
            this.gb_DimFive.Text = "Adjust Light Level 5";
            // 
            // lbl_LevelFiveMiddle
            // 
            this.lbl_LevelFiveMiddle.AutoSize = true;
            this.lbl_LevelFiveMiddle.Location = new System.Drawing.Point(127, 35);
            this.lbl_LevelFiveMiddle.Name = "lbl_LevelFiveMiddle";
            this.lbl_LevelFiveMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFiveMiddle.TabIndex = 39;
            this.lbl_LevelFiveMiddle.Text = "100%";
            // 
            // lbl_LevelFiveStop
            // 
            this.lbl_LevelFiveStop.AutoSize = true;
            this.lbl_LevelFiveStop.Location = new System.Drawing.Point(245, 35);
            this.lbl_LevelFiveStop.Name = "lbl_LevelFiveStop";
            this.lbl_LevelFiveStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFiveStop.TabIndex = 38;
            this.lbl_LevelFiveStop.Text = "100%";
            // 
            // lbl_LevelFiveStart
            // 
            this.lbl_LevelFiveStart.AutoSize = true;
            this.lbl_LevelFiveStart.Location = new System.Drawing.Point(5, 35);
            this.lbl_LevelFiveStart.Name = "lbl_LevelFiveStart";
            this.lbl_LevelFiveStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelFiveStart.TabIndex = 37;
            this.lbl_LevelFiveStart.Text = "0%";
            // 
            // hsb_LevelFive
            // 
            this.hsb_LevelFive.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelFive.Location = new System.Drawing.Point(7, 15);
            this.hsb_LevelFive.Maximum = 109;
            this.hsb_LevelFive.Name = "hsb_LevelFive";
            this.hsb_LevelFive.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelFive.Size = new System.Drawing.Size(275, 18);
            this.hsb_LevelFive.TabIndex = 36;
            this.hsb_LevelFive.ValueChanged += new System.EventHandler(this.hsb_LevelFive_ValueChanged);
            // 
            // lbl_LevelFiveStartTitle
            // 
            this.lbl_LevelFiveStartTitle.AutoSize = true;
            this.lbl_LevelFiveStartTitle.Location = new System.Drawing.Point(590, 364);
            this.lbl_LevelFiveStartTitle.Name = "lbl_LevelFiveStartTitle";
            this.lbl_LevelFiveStartTitle.Size = new System.Drawing.Size(59, 15);
            this.lbl_LevelFiveStartTitle.TabIndex = 67;
            this.lbl_LevelFiveStartTitle.Text = "Start time";
            // 
            // halfDayGraph
            // 
            this.halfDayGraph.Location = new System.Drawing.Point(1, 39);
            this.halfDayGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.halfDayGraph.Name = "halfDayGraph";
            this.halfDayGraph.Size = new System.Drawing.Size(290, 369);
            this.halfDayGraph.TabIndex = 69;
            this.halfDayGraph.Text = "halfDayGraph1";
            // 
            // HalfDayDynamic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.halfDayGraph);
            this.Controls.Add(this.lbl_LevelFiveStartValue);
            this.Controls.Add(this.gb_DimFive);
            this.Controls.Add(this.lbl_LevelFiveStartTitle);
            this.Controls.Add(this.lbl_LevelFourStartValue);
            this.Controls.Add(this.lbl_TimeFourStopTitle);
            this.Controls.Add(this.gb_DimFour);
            this.Controls.Add(this.lbl_TimeFourStopValue);
            this.Controls.Add(this.lbl_LevelFourStartTitle);
            this.Controls.Add(this.lbl_LevelThreeStartValue);
            this.Controls.Add(this.lbl_TimeThreeStopTitle);
            this.Controls.Add(this.gb_DimThree);
            this.Controls.Add(this.lbl_TimeThreeStopValue);
            this.Controls.Add(this.lbl_LevelThreeStartTitle);
            this.Controls.Add(this.lbl_LevelTwoStartValue);
            this.Controls.Add(this.lbl_TimeTwoStopTitle);
            this.Controls.Add(this.gb_DimTwo);
            this.Controls.Add(this.lbl_TimeTwoStopValue);
            this.Controls.Add(this.lbl_LevelTwoStartTitle);
            this.Controls.Add(this.lbl_LevelOneStartValue);
            this.Controls.Add(this.lbl_LevelOneStartTitle);
            this.Controls.Add(this.lbl_TimeOneStopTitle);
            this.Controls.Add(this.lbl_TimeOneStopValue);
            this.Controls.Add(this.gb_DimOne);
            this.Controls.Add(this.panelHead);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "HalfDayDynamic";
            this.Size = new System.Drawing.Size(657, 414);
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.gb_DimTwo.ResumeLayout(false);
            this.gb_DimTwo.PerformLayout();
            this.gb_DimOne.ResumeLayout(false);
            this.gb_DimOne.PerformLayout();
            this.gb_DimThree.ResumeLayout(false);
            this.gb_DimThree.PerformLayout();
            this.gb_DimFour.ResumeLayout(false);
            this.gb_DimFour.PerformLayout();
            this.gb_DimFive.ResumeLayout(false);
            this.gb_DimFive.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.RadioButton rbEnable;
        private System.Windows.Forms.RadioButton rbDisable;
        private System.Windows.Forms.Label lblLocation;
        private System.Windows.Forms.Label lblOverride;
        private System.Windows.Forms.Label lbl_LevelTwoStartValue;
        private System.Windows.Forms.Label lbl_TimeTwoStopTitle;
        private System.Windows.Forms.GroupBox gb_DimTwo;
        private System.Windows.Forms.Label lbl_LevelTwoMiddle;
        private System.Windows.Forms.Label lbl_LevelTwoStop;
        private System.Windows.Forms.Label lbl_LevelTwoStart;
        private System.Windows.Forms.HScrollBar hsb_LevelTwo;
        private System.Windows.Forms.HScrollBar hsb_TimeTwo;
        private System.Windows.Forms.Label lbl_TimeTwoStop;
        private System.Windows.Forms.Label lbl_TimeTwoStart;
        private System.Windows.Forms.Label lbl_TimeTwoStopValue;
        private System.Windows.Forms.Label lbl_LevelTwoStartTitle;
        private System.Windows.Forms.Label lbl_LevelOneStartValue;
        private System.Windows.Forms.Label lbl_LevelOneStartTitle;
        private System.Windows.Forms.Label lbl_TimeOneStopTitle;
        private System.Windows.Forms.Label lbl_TimeOneStopValue;
        private System.Windows.Forms.GroupBox gb_DimOne;
        private System.Windows.Forms.Label lbl_LevelOneMiddle;
        private System.Windows.Forms.Label lbl_LevelOneStop;
        private System.Windows.Forms.Label lbl_LevelOneStart;
        private System.Windows.Forms.HScrollBar hsb_LevelOne;
        private System.Windows.Forms.HScrollBar hsb_TimeOne;
        private System.Windows.Forms.Label lbl_TimeOneStop;
        private System.Windows.Forms.Label lbl_TimeOneStart;
        private System.Windows.Forms.Label lbl_LevelThreeStartValue;
        private System.Windows.Forms.Label lbl_TimeThreeStopTitle;
        private System.Windows.Forms.GroupBox gb_DimThree;
        private System.Windows.Forms.Label lbl_LevelThreeMiddle;
        private System.Windows.Forms.Label lbl_LevelThreeStop;
        private System.Windows.Forms.Label lbl_LevelThreeStart;
        private System.Windows.Forms.HScrollBar hsb_LevelThree;
        private System.Windows.Forms.HScrollBar hsb_TimeThree;
        private System.Windows.Forms.Label lbl_TimeThreeStop;
        private System.Windows.Forms.Label lbl_TimeThreeStart;
        private System.Windows.Forms.Label lbl_TimeThreeStopValue;
        private System.Windows.Forms.Label lbl_LevelThreeStartTitle;
        private System.Windows.Forms.Label lbl_LevelFourStartValue;
        private System.Windows.Forms.Label lbl_TimeFourStopTitle;
        private System.Windows.Forms.GroupBox gb_DimFour;
        private System.Windows.Forms.Label lbl_LevelFourMiddle;
        private System.Windows.Forms.Label lbl_LevelFourStop;
        private System.Windows.Forms.Label lbl_LevelFourStart;
        private System.Windows.Forms.HScrollBar hsb_LevelFour;
        private System.Windows.Forms.HScrollBar hsb_TimeFour;
        private System.Windows.Forms.Label lbl_TimeFourStop;
        private System.Windows.Forms.Label lbl_TimeFourStart;
        private System.Windows.Forms.Label lbl_TimeFourStopValue;
        private System.Windows.Forms.Label lbl_LevelFourStartTitle;
        private System.Windows.Forms.Label lbl_LevelFiveStartValue;
        private System.Windows.Forms.GroupBox gb_DimFive;
        private System.Windows.Forms.Label lbl_LevelFiveMiddle;
        private System.Windows.Forms.Label lbl_LevelFiveStop;
        private System.Windows.Forms.Label lbl_LevelFiveStart;
        private System.Windows.Forms.HScrollBar hsb_LevelFive;
        private System.Windows.Forms.Label lbl_LevelFiveStartTitle;
        private HalfDayGraph halfDayGraph;
        public System.Windows.Forms.ComboBox cbLocation;
    }
}
