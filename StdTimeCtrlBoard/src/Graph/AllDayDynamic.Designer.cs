namespace StdTimeCtrlBoard.Graph
{
    partial class AllDayDynamic
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.allDayGraph = new AllDayGraph(this.components);
            this.panelHead = new System.Windows.Forms.Panel();
            this.rbEnable = new System.Windows.Forms.RadioButton();
            this.rbDisable = new System.Windows.Forms.RadioButton();
            this.lblOverride = new System.Windows.Forms.Label();
            this.panelAllDayGBS = new System.Windows.Forms.Panel();
            this.gb_DimThree = new System.Windows.Forms.GroupBox();
            this.lbl_TimeThreeMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelThreeMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelThreeStop = new System.Windows.Forms.Label();
            this.lbl_LevelThreeStart = new System.Windows.Forms.Label();
            this.hsb_LevelThree = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeThree = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeThreeStop = new System.Windows.Forms.Label();
            this.lbl_TimeThreeStart = new System.Windows.Forms.Label();
            this.gb_DimFive = new System.Windows.Forms.GroupBox();
            this.lbl_LevelFiveMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelFiveStop = new System.Windows.Forms.Label();
            this.lbl_LevelFiveStart = new System.Windows.Forms.Label();
            this.hsb_LevelFive = new System.Windows.Forms.HScrollBar();
            this.gb_DimOne = new System.Windows.Forms.GroupBox();
            this.lbl_TimeOneMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelOneMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelOneStop = new System.Windows.Forms.Label();
            this.lbl_LevelOneStart = new System.Windows.Forms.Label();
            this.hsb_LevelOne = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeOne = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeOneStop = new System.Windows.Forms.Label();
            this.lbl_TimeOneStart = new System.Windows.Forms.Label();
            this.gb_DimFour = new System.Windows.Forms.GroupBox();
            this.lbl_TimeFourMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelFourMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelFourStop = new System.Windows.Forms.Label();
            this.lbl_LevelFourStart = new System.Windows.Forms.Label();
            this.hsb_LevelFour = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeFour = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeFourStop = new System.Windows.Forms.Label();
            this.lbl_TimeFourStart = new System.Windows.Forms.Label();
            this.gb_DimTwo = new System.Windows.Forms.GroupBox();
            this.lbl_TimeTwoMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelTwoMiddle = new System.Windows.Forms.Label();
            this.lbl_LevelTwoStop = new System.Windows.Forms.Label();
            this.lbl_LevelTwoStart = new System.Windows.Forms.Label();
            this.hsb_LevelTwo = new System.Windows.Forms.HScrollBar();
            this.hsb_TimeTwo = new System.Windows.Forms.HScrollBar();
            this.lbl_TimeTwoStop = new System.Windows.Forms.Label();
            this.lbl_TimeTwoStart = new System.Windows.Forms.Label();
            this.panelLeft.SuspendLayout();
            this.panelHead.SuspendLayout();
            this.panelAllDayGBS.SuspendLayout();
            this.gb_DimThree.SuspendLayout();
            this.gb_DimFive.SuspendLayout();
            this.gb_DimOne.SuspendLayout();
            this.gb_DimFour.SuspendLayout();
            this.gb_DimTwo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelLeft
            // 
            this.panelLeft.Controls.Add(this.allDayGraph);
            this.panelLeft.Controls.Add(this.panelHead);
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(300, 413);
            this.panelLeft.TabIndex = 0;
            // 
            // allDayGraph
            // 
            this.allDayGraph.Location = new System.Drawing.Point(0, 9);
            this.allDayGraph.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.allDayGraph.Name = "allDayGraph";
            this.allDayGraph.Size = new System.Drawing.Size(296, 404);
            this.allDayGraph.TabIndex = 2;
            this.allDayGraph.Text = "allDayGraph1";
            // 
            // panelHead
            // 
            this.panelHead.Controls.Add(this.rbEnable);
            this.panelHead.Controls.Add(this.rbDisable);
            this.panelHead.Controls.Add(this.lblOverride);
            this.panelHead.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(300, 39);
            this.panelHead.TabIndex = 1;
            // 
            // rbEnable
            // 
            this.rbEnable.AutoSize = true;
            this.rbEnable.Checked = true;
            this.rbEnable.Location = new System.Drawing.Point(162, 9);
            this.rbEnable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbEnable.Name = "rbEnable";
            this.rbEnable.Size = new System.Drawing.Size(64, 19);
            this.rbEnable.TabIndex = 6;
            this.rbEnable.TabStop = true;
            this.rbEnable.Text = "Enable";
            this.rbEnable.UseVisualStyleBackColor = true;
            this.rbEnable.Visible = false;
            this.rbEnable.CheckedChanged += new System.EventHandler(this.rbEnable_CheckedChanged);
            // 
            // rbDisable
            // 
            this.rbDisable.AutoSize = true;
            this.rbDisable.Location = new System.Drawing.Point(79, 9);
            this.rbDisable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.rbDisable.Name = "rbDisable";
            this.rbDisable.Size = new System.Drawing.Size(68, 19);
            this.rbDisable.TabIndex = 5;
            this.rbDisable.Text = "Disable";
            this.rbDisable.UseVisualStyleBackColor = true;
            this.rbDisable.Visible = false;
            this.rbDisable.CheckedChanged += new System.EventHandler(this.rbDisable_CheckedChanged);
            // 
            // lblOverride
            // 
            this.lblOverride.AutoSize = true;
            this.lblOverride.Location = new System.Drawing.Point(9, 10);
            this.lblOverride.Name = "lblOverride";
            this.lblOverride.Size = new System.Drawing.Size(53, 15);
            this.lblOverride.TabIndex = 4;
            this.lblOverride.Text = "Override";
            this.lblOverride.Visible = false;
            // 
            // panelAllDayGBS
            // 
            this.panelAllDayGBS.Controls.Add(this.gb_DimThree);
            this.panelAllDayGBS.Controls.Add(this.gb_DimFive);
            this.panelAllDayGBS.Controls.Add(this.gb_DimOne);
            this.panelAllDayGBS.Controls.Add(this.gb_DimFour);
            this.panelAllDayGBS.Controls.Add(this.gb_DimTwo);
            this.panelAllDayGBS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelAllDayGBS.Location = new System.Drawing.Point(300, 0);
            this.panelAllDayGBS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panelAllDayGBS.Name = "panelAllDayGBS";
            this.panelAllDayGBS.Size = new System.Drawing.Size(352, 413);
            this.panelAllDayGBS.TabIndex = 1;
            // 
            // gb_DimThree
            // 
            this.gb_DimThree.Controls.Add(this.lbl_TimeThreeMiddle);
            this.gb_DimThree.Controls.Add(this.lbl_LevelThreeMiddle);
            this.gb_DimThree.Controls.Add(this.lbl_LevelThreeStop);
            this.gb_DimThree.Controls.Add(this.lbl_LevelThreeStart);
            this.gb_DimThree.Controls.Add(this.hsb_LevelThree);
            this.gb_DimThree.Controls.Add(this.hsb_TimeThree);
            this.gb_DimThree.Controls.Add(this.lbl_TimeThreeStop);
            this.gb_DimThree.Controls.Add(this.lbl_TimeThreeStart);
            this.gb_DimThree.Enabled = false;
            this.gb_DimThree.Location = new System.Drawing.Point(6, 178);
            this.gb_DimThree.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimThree.Name = "gb_DimThree";
            this.gb_DimThree.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimThree.Size = new System.Drawing.Size(343, 88);
            this.gb_DimThree.TabIndex = 79;
            this.gb_DimThree.TabStop = false;
            this.gb_DimThree.Text = "Adjust Light Level 3";
            // 
            // lbl_TimeThreeMiddle
            // 
            this.lbl_TimeThreeMiddle.AutoSize = true;
            this.lbl_TimeThreeMiddle.Location = new System.Drawing.Point(126, 70);
            this.lbl_TimeThreeMiddle.Name = "lbl_TimeThreeMiddle";
            this.lbl_TimeThreeMiddle.Size = new System.Drawing.Size(76, 15);
            this.lbl_TimeThreeMiddle.TabIndex = 42;
            this.lbl_TimeThreeMiddle.Text = "0 hrs:0 mins";
            // 
            // lbl_LevelThreeMiddle
            // 
            this.lbl_LevelThreeMiddle.AutoSize = true;
            this.lbl_LevelThreeMiddle.Location = new System.Drawing.Point(143, 36);
            this.lbl_LevelThreeMiddle.Name = "lbl_LevelThreeMiddle";
            this.lbl_LevelThreeMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelThreeMiddle.TabIndex = 39;
            this.lbl_LevelThreeMiddle.Text = "100%";
            // 
            // lbl_LevelThreeStop
            // 
            this.lbl_LevelThreeStop.AutoSize = true;
            this.lbl_LevelThreeStop.Location = new System.Drawing.Point(291, 36);
            this.lbl_LevelThreeStop.Name = "lbl_LevelThreeStop";
            this.lbl_LevelThreeStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelThreeStop.TabIndex = 38;
            this.lbl_LevelThreeStop.Text = "100%";
            // 
            // lbl_LevelThreeStart
            // 
            this.lbl_LevelThreeStart.AutoSize = true;
            this.lbl_LevelThreeStart.Location = new System.Drawing.Point(6, 36);
            this.lbl_LevelThreeStart.Name = "lbl_LevelThreeStart";
            this.lbl_LevelThreeStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelThreeStart.TabIndex = 37;
            this.lbl_LevelThreeStart.Text = "0%";
            // 
            // hsb_LevelThree
            // 
            this.hsb_LevelThree.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelThree.Location = new System.Drawing.Point(8, 16);
            this.hsb_LevelThree.Maximum = 109;
            this.hsb_LevelThree.Name = "hsb_LevelThree";
            this.hsb_LevelThree.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelThree.Size = new System.Drawing.Size(325, 18);
            this.hsb_LevelThree.TabIndex = 36;
            this.hsb_LevelThree.ValueChanged += new System.EventHandler(this.hsb_LevelThree_ValueChanged);
            // 
            // hsb_TimeThree
            // 
            this.hsb_TimeThree.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeThree.Location = new System.Drawing.Point(8, 51);
            this.hsb_TimeThree.Maximum = 1449;
            this.hsb_TimeThree.Name = "hsb_TimeThree";
            this.hsb_TimeThree.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeThree.Size = new System.Drawing.Size(325, 18);
            this.hsb_TimeThree.TabIndex = 33;
            this.hsb_TimeThree.ValueChanged += new System.EventHandler(this.hsb_TimeThree_ValueChanged);
            // 
            // lbl_TimeThreeStop
            // 
            this.lbl_TimeThreeStop.AutoSize = true;
            this.lbl_TimeThreeStop.Location = new System.Drawing.Point(284, 70);
            this.lbl_TimeThreeStop.Name = "lbl_TimeThreeStop";
            this.lbl_TimeThreeStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeThreeStop.TabIndex = 35;
            this.lbl_TimeThreeStop.Text = "24:00";
            // 
            // lbl_TimeThreeStart
            // 
            this.lbl_TimeThreeStart.AutoSize = true;
            this.lbl_TimeThreeStart.Location = new System.Drawing.Point(6, 70);
            this.lbl_TimeThreeStart.Name = "lbl_TimeThreeStart";
            this.lbl_TimeThreeStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeThreeStart.TabIndex = 34;
            this.lbl_TimeThreeStart.Text = "00:00";
            // 
            // gb_DimFive
            // 
            this.gb_DimFive.Controls.Add(this.lbl_LevelFiveMiddle);
            this.gb_DimFive.Controls.Add(this.lbl_LevelFiveStop);
            this.gb_DimFive.Controls.Add(this.lbl_LevelFiveStart);
            this.gb_DimFive.Controls.Add(this.hsb_LevelFive);
            this.gb_DimFive.Enabled = false;
            this.gb_DimFive.Location = new System.Drawing.Point(6, 355);
            this.gb_DimFive.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFive.Name = "gb_DimFive";
            this.gb_DimFive.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFive.Size = new System.Drawing.Size(343, 52);
            this.gb_DimFive.TabIndex = 89;
            this.gb_DimFive.TabStop = false;
            this.gb_DimFive.Text = "Adjust Light Level 5";
            // 
            // lbl_LevelFiveMiddle
            // 
            this.lbl_LevelFiveMiddle.AutoSize = true;
            this.lbl_LevelFiveMiddle.Location = new System.Drawing.Point(143, 35);
            this.lbl_LevelFiveMiddle.Name = "lbl_LevelFiveMiddle";
            this.lbl_LevelFiveMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFiveMiddle.TabIndex = 39;
            this.lbl_LevelFiveMiddle.Text = "100%";
            // 
            // lbl_LevelFiveStop
            // 
            this.lbl_LevelFiveStop.AutoSize = true;
            this.lbl_LevelFiveStop.Location = new System.Drawing.Point(291, 35);
            this.lbl_LevelFiveStop.Name = "lbl_LevelFiveStop";
            this.lbl_LevelFiveStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFiveStop.TabIndex = 38;
            this.lbl_LevelFiveStop.Text = "100%";
            // 
            // lbl_LevelFiveStart
            // 
            this.lbl_LevelFiveStart.AutoSize = true;
            this.lbl_LevelFiveStart.Location = new System.Drawing.Point(6, 35);
            this.lbl_LevelFiveStart.Name = "lbl_LevelFiveStart";
            this.lbl_LevelFiveStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelFiveStart.TabIndex = 37;
            this.lbl_LevelFiveStart.Text = "0%";
            // 
            // hsb_LevelFive
            // 
            this.hsb_LevelFive.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelFive.Location = new System.Drawing.Point(8, 15);
            this.hsb_LevelFive.Maximum = 109;
            this.hsb_LevelFive.Name = "hsb_LevelFive";
            this.hsb_LevelFive.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelFive.Size = new System.Drawing.Size(325, 18);
            this.hsb_LevelFive.TabIndex = 36;
            this.hsb_LevelFive.ValueChanged += new System.EventHandler(this.hsb_LevelFive_ValueChanged);
            // 
            // gb_DimOne
            // 
            this.gb_DimOne.Controls.Add(this.lbl_TimeOneMiddle);
            this.gb_DimOne.Controls.Add(this.lbl_LevelOneMiddle);
            this.gb_DimOne.Controls.Add(this.lbl_LevelOneStop);
            this.gb_DimOne.Controls.Add(this.lbl_LevelOneStart);
            this.gb_DimOne.Controls.Add(this.hsb_LevelOne);
            this.gb_DimOne.Controls.Add(this.hsb_TimeOne);
            this.gb_DimOne.Controls.Add(this.lbl_TimeOneStop);
            this.gb_DimOne.Controls.Add(this.lbl_TimeOneStart);
            this.gb_DimOne.Enabled = false;
            this.gb_DimOne.Location = new System.Drawing.Point(6, -1);
            this.gb_DimOne.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimOne.Name = "gb_DimOne";
            this.gb_DimOne.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimOne.Size = new System.Drawing.Size(343, 88);
            this.gb_DimOne.TabIndex = 69;
            this.gb_DimOne.TabStop = false;
            this.gb_DimOne.Text = "Adjust Light Level 1";
            // 
            // lbl_TimeOneMiddle
            // 
            this.lbl_TimeOneMiddle.AutoSize = true;
            this.lbl_TimeOneMiddle.Location = new System.Drawing.Point(126, 68);
            this.lbl_TimeOneMiddle.Name = "lbl_TimeOneMiddle";
            this.lbl_TimeOneMiddle.Size = new System.Drawing.Size(76, 15);
            this.lbl_TimeOneMiddle.TabIndex = 40;
            this.lbl_TimeOneMiddle.Text = "0 hrs:0 mins";
            // 
            // lbl_LevelOneMiddle
            // 
            this.lbl_LevelOneMiddle.AutoSize = true;
            this.lbl_LevelOneMiddle.Location = new System.Drawing.Point(143, 33);
            this.lbl_LevelOneMiddle.Name = "lbl_LevelOneMiddle";
            this.lbl_LevelOneMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelOneMiddle.TabIndex = 39;
            this.lbl_LevelOneMiddle.Text = "100%";
            // 
            // lbl_LevelOneStop
            // 
            this.lbl_LevelOneStop.AutoSize = true;
            this.lbl_LevelOneStop.Location = new System.Drawing.Point(291, 33);
            this.lbl_LevelOneStop.Name = "lbl_LevelOneStop";
            this.lbl_LevelOneStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelOneStop.TabIndex = 38;
            this.lbl_LevelOneStop.Text = "100%";
            // 
            // lbl_LevelOneStart
            // 
            this.lbl_LevelOneStart.AutoSize = true;
            this.lbl_LevelOneStart.Location = new System.Drawing.Point(6, 33);
            this.lbl_LevelOneStart.Name = "lbl_LevelOneStart";
            this.lbl_LevelOneStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelOneStart.TabIndex = 37;
            this.lbl_LevelOneStart.Text = "0%";
            // 
            // hsb_LevelOne
            // 
            this.hsb_LevelOne.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelOne.Location = new System.Drawing.Point(8, 15);
            this.hsb_LevelOne.Maximum = 109;
            this.hsb_LevelOne.Name = "hsb_LevelOne";
            this.hsb_LevelOne.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelOne.Size = new System.Drawing.Size(325, 18);
            this.hsb_LevelOne.TabIndex = 36;
            this.hsb_LevelOne.ValueChanged += new System.EventHandler(this.hsb_LevelOne_ValueChanged);
            // 
            // hsb_TimeOne
            // 
            this.hsb_TimeOne.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeOne.Location = new System.Drawing.Point(8, 48);
            this.hsb_TimeOne.Maximum = 1449;
            this.hsb_TimeOne.Name = "hsb_TimeOne";
            this.hsb_TimeOne.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeOne.Size = new System.Drawing.Size(325, 18);
            this.hsb_TimeOne.TabIndex = 33;
            this.hsb_TimeOne.ValueChanged += new System.EventHandler(this.hsb_TimeOne_ValueChanged);
            // 
            // lbl_TimeOneStop
            // 
            this.lbl_TimeOneStop.AutoSize = true;
            this.lbl_TimeOneStop.Location = new System.Drawing.Point(284, 68);
            this.lbl_TimeOneStop.Name = "lbl_TimeOneStop";
            this.lbl_TimeOneStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeOneStop.TabIndex = 35;
            this.lbl_TimeOneStop.Text = "24:00";
            // 
            // lbl_TimeOneStart
            // 
            this.lbl_TimeOneStart.AutoSize = true;
            this.lbl_TimeOneStart.Location = new System.Drawing.Point(6, 68);
            this.lbl_TimeOneStart.Name = "lbl_TimeOneStart";
            this.lbl_TimeOneStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeOneStart.TabIndex = 34;
            this.lbl_TimeOneStart.Text = "00:00";
            // 
            // gb_DimFour
            // 
            this.gb_DimFour.Controls.Add(this.lbl_TimeFourMiddle);
            this.gb_DimFour.Controls.Add(this.lbl_LevelFourMiddle);
            this.gb_DimFour.Controls.Add(this.lbl_LevelFourStop);
            this.gb_DimFour.Controls.Add(this.lbl_LevelFourStart);
            this.gb_DimFour.Controls.Add(this.hsb_LevelFour);
            this.gb_DimFour.Controls.Add(this.hsb_TimeFour);
            this.gb_DimFour.Controls.Add(this.lbl_TimeFourStop);
            this.gb_DimFour.Controls.Add(this.lbl_TimeFourStart);
            this.gb_DimFour.Enabled = false;
            this.gb_DimFour.Location = new System.Drawing.Point(6, 266);
            this.gb_DimFour.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFour.Name = "gb_DimFour";
            this.gb_DimFour.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimFour.Size = new System.Drawing.Size(343, 88);
            this.gb_DimFour.TabIndex = 84;
            this.gb_DimFour.TabStop = false;
            this.gb_DimFour.Text = "Adjust Light Level 4";
            // 
            // lbl_TimeFourMiddle
            // 
            this.lbl_TimeFourMiddle.AutoSize = true;
            this.lbl_TimeFourMiddle.Location = new System.Drawing.Point(126, 69);
            this.lbl_TimeFourMiddle.Name = "lbl_TimeFourMiddle";
            this.lbl_TimeFourMiddle.Size = new System.Drawing.Size(76, 15);
            this.lbl_TimeFourMiddle.TabIndex = 43;
            this.lbl_TimeFourMiddle.Text = "0 hrs:0 mins";
            // 
            // lbl_LevelFourMiddle
            // 
            this.lbl_LevelFourMiddle.AutoSize = true;
            this.lbl_LevelFourMiddle.Location = new System.Drawing.Point(143, 34);
            this.lbl_LevelFourMiddle.Name = "lbl_LevelFourMiddle";
            this.lbl_LevelFourMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFourMiddle.TabIndex = 39;
            this.lbl_LevelFourMiddle.Text = "100%";
            // 
            // lbl_LevelFourStop
            // 
            this.lbl_LevelFourStop.AutoSize = true;
            this.lbl_LevelFourStop.Location = new System.Drawing.Point(291, 34);
            this.lbl_LevelFourStop.Name = "lbl_LevelFourStop";
            this.lbl_LevelFourStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelFourStop.TabIndex = 38;
            this.lbl_LevelFourStop.Text = "100%";
            // 
            // lbl_LevelFourStart
            // 
            this.lbl_LevelFourStart.AutoSize = true;
            this.lbl_LevelFourStart.Location = new System.Drawing.Point(6, 35);
            this.lbl_LevelFourStart.Name = "lbl_LevelFourStart";
            this.lbl_LevelFourStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelFourStart.TabIndex = 37;
            this.lbl_LevelFourStart.Text = "0%";
            // 
            // hsb_LevelFour
            // 
            this.hsb_LevelFour.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelFour.Location = new System.Drawing.Point(8, 14);
            this.hsb_LevelFour.Maximum = 109;
            this.hsb_LevelFour.Name = "hsb_LevelFour";
            this.hsb_LevelFour.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelFour.Size = new System.Drawing.Size(325, 18);
            this.hsb_LevelFour.TabIndex = 36;
            this.hsb_LevelFour.ValueChanged += new System.EventHandler(this.hsb_LevelFour_ValueChanged);
            // 
            // hsb_TimeFour
            // 
            this.hsb_TimeFour.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeFour.Location = new System.Drawing.Point(8, 50);
            this.hsb_TimeFour.Maximum = 1449;
            this.hsb_TimeFour.Name = "hsb_TimeFour";
            this.hsb_TimeFour.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeFour.Size = new System.Drawing.Size(325, 18);
            this.hsb_TimeFour.TabIndex = 33;
            this.hsb_TimeFour.ValueChanged += new System.EventHandler(this.hsb_TimeFour_ValueChanged);
            // 
            // lbl_TimeFourStop
            // 
            this.lbl_TimeFourStop.AutoSize = true;
            this.lbl_TimeFourStop.Location = new System.Drawing.Point(284, 69);
            this.lbl_TimeFourStop.Name = "lbl_TimeFourStop";
            this.lbl_TimeFourStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeFourStop.TabIndex = 35;
            this.lbl_TimeFourStop.Text = "24:00";
            // 
            // lbl_TimeFourStart
            // 
            this.lbl_TimeFourStart.AutoSize = true;
            this.lbl_TimeFourStart.Location = new System.Drawing.Point(6, 69);
            this.lbl_TimeFourStart.Name = "lbl_TimeFourStart";
            this.lbl_TimeFourStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeFourStart.TabIndex = 34;
            this.lbl_TimeFourStart.Text = "00:00";
            // 
            // gb_DimTwo
            // 
            this.gb_DimTwo.Controls.Add(this.lbl_TimeTwoMiddle);
            this.gb_DimTwo.Controls.Add(this.lbl_LevelTwoMiddle);
            this.gb_DimTwo.Controls.Add(this.lbl_LevelTwoStop);
            this.gb_DimTwo.Controls.Add(this.lbl_LevelTwoStart);
            this.gb_DimTwo.Controls.Add(this.hsb_LevelTwo);
            this.gb_DimTwo.Controls.Add(this.hsb_TimeTwo);
            this.gb_DimTwo.Controls.Add(this.lbl_TimeTwoStop);
            this.gb_DimTwo.Controls.Add(this.lbl_TimeTwoStart);
            this.gb_DimTwo.Enabled = false;
            this.gb_DimTwo.Location = new System.Drawing.Point(6, 88);
            this.gb_DimTwo.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimTwo.Name = "gb_DimTwo";
            this.gb_DimTwo.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gb_DimTwo.Size = new System.Drawing.Size(343, 88);
            this.gb_DimTwo.TabIndex = 74;
            this.gb_DimTwo.TabStop = false;
            this.gb_DimTwo.Text = "Adjust Light Level 2";
            // 
            // lbl_TimeTwoMiddle
            // 
            this.lbl_TimeTwoMiddle.AutoSize = true;
            this.lbl_TimeTwoMiddle.Location = new System.Drawing.Point(126, 71);
            this.lbl_TimeTwoMiddle.Name = "lbl_TimeTwoMiddle";
            this.lbl_TimeTwoMiddle.Size = new System.Drawing.Size(76, 15);
            this.lbl_TimeTwoMiddle.TabIndex = 41;
            this.lbl_TimeTwoMiddle.Text = "0 hrs:0 mins";
            // 
            // lbl_LevelTwoMiddle
            // 
            this.lbl_LevelTwoMiddle.AutoSize = true;
            this.lbl_LevelTwoMiddle.Location = new System.Drawing.Point(143, 36);
            this.lbl_LevelTwoMiddle.Name = "lbl_LevelTwoMiddle";
            this.lbl_LevelTwoMiddle.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelTwoMiddle.TabIndex = 39;
            this.lbl_LevelTwoMiddle.Text = "100%";
            // 
            // lbl_LevelTwoStop
            // 
            this.lbl_LevelTwoStop.AutoSize = true;
            this.lbl_LevelTwoStop.Location = new System.Drawing.Point(291, 36);
            this.lbl_LevelTwoStop.Name = "lbl_LevelTwoStop";
            this.lbl_LevelTwoStop.Size = new System.Drawing.Size(39, 15);
            this.lbl_LevelTwoStop.TabIndex = 38;
            this.lbl_LevelTwoStop.Text = "100%";
            // 
            // lbl_LevelTwoStart
            // 
            this.lbl_LevelTwoStart.AutoSize = true;
            this.lbl_LevelTwoStart.Location = new System.Drawing.Point(6, 36);
            this.lbl_LevelTwoStart.Name = "lbl_LevelTwoStart";
            this.lbl_LevelTwoStart.Size = new System.Drawing.Size(25, 15);
            this.lbl_LevelTwoStart.TabIndex = 37;
            this.lbl_LevelTwoStart.Text = "0%";
            // 
            // hsb_LevelTwo
            // 
            this.hsb_LevelTwo.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_LevelTwo.Location = new System.Drawing.Point(8, 16);
            this.hsb_LevelTwo.Maximum = 109;
            this.hsb_LevelTwo.Name = "hsb_LevelTwo";
            this.hsb_LevelTwo.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.hsb_LevelTwo.Size = new System.Drawing.Size(325, 18);
            this.hsb_LevelTwo.TabIndex = 36;
            this.hsb_LevelTwo.ValueChanged += new System.EventHandler(this.hsb_LevelTwo_ValueChanged);
            // 
            // hsb_TimeTwo
            // 
            this.hsb_TimeTwo.Cursor = System.Windows.Forms.Cursors.Default;
            this.hsb_TimeTwo.Location = new System.Drawing.Point(8, 52);
            this.hsb_TimeTwo.Maximum = 1449;
            this.hsb_TimeTwo.Name = "hsb_TimeTwo";
            this.hsb_TimeTwo.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.hsb_TimeTwo.Size = new System.Drawing.Size(325, 18);
            this.hsb_TimeTwo.TabIndex = 33;
            this.hsb_TimeTwo.ValueChanged += new System.EventHandler(this.hsb_TimeTwo_ValueChanged);
            // 
            // lbl_TimeTwoStop
            // 
            this.lbl_TimeTwoStop.AutoSize = true;
            this.lbl_TimeTwoStop.Location = new System.Drawing.Point(284, 71);
            this.lbl_TimeTwoStop.Name = "lbl_TimeTwoStop";
            this.lbl_TimeTwoStop.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeTwoStop.TabIndex = 35;
            this.lbl_TimeTwoStop.Text = "24:00";
            // 
            // lbl_TimeTwoStart
            // 
            this.lbl_TimeTwoStart.AutoSize = true;
            this.lbl_TimeTwoStart.Location = new System.Drawing.Point(6, 71);
            this.lbl_TimeTwoStart.Name = "lbl_TimeTwoStart";
            this.lbl_TimeTwoStart.Size = new System.Drawing.Size(38, 15);
            this.lbl_TimeTwoStart.TabIndex = 34;
            this.lbl_TimeTwoStart.Text = "00:00";
            // 
            // AllDayDynamic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelAllDayGBS);
            this.Controls.Add(this.panelLeft);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "AllDayDynamic";
            this.Size = new System.Drawing.Size(657, 419);
            this.panelLeft.ResumeLayout(false);
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.panelAllDayGBS.ResumeLayout(false);
            this.gb_DimThree.ResumeLayout(false);
            this.gb_DimThree.PerformLayout();
            this.gb_DimFive.ResumeLayout(false);
            this.gb_DimFive.PerformLayout();
            this.gb_DimOne.ResumeLayout(false);
            this.gb_DimOne.PerformLayout();
            this.gb_DimFour.ResumeLayout(false);
            this.gb_DimFour.PerformLayout();
            this.gb_DimTwo.ResumeLayout(false);
            this.gb_DimTwo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.RadioButton rbEnable;
        private System.Windows.Forms.RadioButton rbDisable;
        private System.Windows.Forms.Label lblOverride;
        private System.Windows.Forms.Panel panelAllDayGBS;
        private System.Windows.Forms.GroupBox gb_DimThree;
        private System.Windows.Forms.Label lbl_LevelThreeStop;
        private System.Windows.Forms.Label lbl_LevelThreeStart;
        private System.Windows.Forms.HScrollBar hsb_LevelThree;
        private System.Windows.Forms.HScrollBar hsb_TimeThree;
        private System.Windows.Forms.Label lbl_TimeThreeStop;
        private System.Windows.Forms.Label lbl_TimeThreeStart;
        private System.Windows.Forms.GroupBox gb_DimFive;
        private System.Windows.Forms.Label lbl_LevelFiveMiddle;
        private System.Windows.Forms.Label lbl_LevelFiveStop;
        private System.Windows.Forms.Label lbl_LevelFiveStart;
        private System.Windows.Forms.HScrollBar hsb_LevelFive;
        private System.Windows.Forms.GroupBox gb_DimOne;
        private System.Windows.Forms.Label lbl_LevelOneStop;
        private System.Windows.Forms.Label lbl_LevelOneStart;
        private System.Windows.Forms.HScrollBar hsb_LevelOne;
        private System.Windows.Forms.HScrollBar hsb_TimeOne;
        private System.Windows.Forms.Label lbl_TimeOneStop;
        private System.Windows.Forms.Label lbl_TimeOneStart;
        private System.Windows.Forms.GroupBox gb_DimFour;
        private System.Windows.Forms.Label lbl_LevelFourStop;
        private System.Windows.Forms.Label lbl_LevelFourStart;
        private System.Windows.Forms.HScrollBar hsb_LevelFour;
        private System.Windows.Forms.HScrollBar hsb_TimeFour;
        private System.Windows.Forms.Label lbl_TimeFourStop;
        private System.Windows.Forms.Label lbl_TimeFourStart;
        private System.Windows.Forms.GroupBox gb_DimTwo;
        private System.Windows.Forms.Label lbl_LevelTwoStop;
        private System.Windows.Forms.Label lbl_LevelTwoStart;
        private System.Windows.Forms.HScrollBar hsb_LevelTwo;
        private System.Windows.Forms.HScrollBar hsb_TimeTwo;
        private System.Windows.Forms.Label lbl_TimeTwoStop;
        private System.Windows.Forms.Label lbl_TimeTwoStart;
        private System.Windows.Forms.Label lbl_LevelThreeMiddle;
        private System.Windows.Forms.Label lbl_LevelOneMiddle;
        private System.Windows.Forms.Label lbl_LevelFourMiddle;
        private System.Windows.Forms.Label lbl_LevelTwoMiddle;
        private System.Windows.Forms.Label lbl_TimeOneMiddle;
        private System.Windows.Forms.Label lbl_TimeFourMiddle;
        private System.Windows.Forms.Label lbl_TimeThreeMiddle;
        private System.Windows.Forms.Label lbl_TimeTwoMiddle;
        private AllDayGraph allDayGraph;
    } 
}
