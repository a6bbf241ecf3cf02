/*
 * Edits a schedule of up to five dimming stages over a window that starts at 15:00 and runs 1140
 * minutes, ending at 10:00 the next day. Each time scroll bar holds a stage's stop time in minutes
 * after 15:00. Each level scroll bar holds a brightness stored inverted, so the level is 100 minus
 * the bar value. The ValueChanged handlers keep the stop times ascending by pushing later bars
 * forward, refresh the clock labels, and rebuild the five contiguous segments given to
 * halfDayGraph. A combo box lists locations read from Configure; selecting its first entry can
 * open an add form, after which the list is reloaded.
 */
using System;
using StdTimeCtrlBoard.Helper;
using StdTimeCtrlBoard.Properties;
using System.Linq;

namespace StdTimeCtrlBoard.Graph
{
    public partial class HalfDayDynamic : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// 时间格式化
        /// </summary>
        private const string HourFormat = "HH:mm";

        /// <summary>
        /// The trailing space lets today's date be joined directly with "15:00" to form a parseable
        /// date-time string.
        /// </summary>
        private const string YearFormat = "yyyy-MM-dd ";

        /// <summary>
        /// If this name is set and not already among the configured positions, InitLocation and
        /// cbLocation_SelectedIndexChanged append an entry with this name and locationExtremeread,
        /// which is cast to short.
        /// </summary>
        public String locationnameread = String.Empty;
        public int locationExtremeread;
        /// <summary>
        /// While false, the next SelectedIndexChanged will not open the add form even if index 0 is
        /// selected. InitLocation clears it, and the handler sets it back to true when it finishes.
        /// </summary>
        private bool showdialog;

        /// <summary>
        /// 构造函数
        /// </summary>
        public HalfDayDynamic()
        {
            // The designer sets the default texts, bar ranges and disabled group boxes; everything
            // below relies on those controls existing.
            InitializeComponent();
            // The string resources must be loaded before the rest runs.
            LoadStringResource();
            // 初始化时间
            InitDISHalfDayGraph();
            // At this point locationnameread still holds its empty initializer, so only the
            // configured positions are bound.
            InitLocation();
            // rbEnable is checked in the designer, so this call enables the combo box and all five
            // group boxes, which the designer leaves disabled.
            rbEnable_CheckedChanged(null, null);
        }

        /// <summary>
        /// 加载资源字符串
        /// </summary>
        private void LoadStringResource()
        {
            // The designer texts are overwritten with resource strings. Stage five gets only a
            // start title because it always ends at the fixed end of the window.
            lblOverride.Text = Labels.GraphOverrideTitle;
            rbDisable.Text = Labels.GraphDisableTitle;
            rbEnable.Text = Labels.GraphEnableTitle;
            lblLocation.Text = Labels.GraphHalfLocationTitle;

            gb_DimOne.Text = Labels.GraphHalfALLOneTitle;
            gb_DimTwo.Text = Labels.GraphHalfALLTwoTitle;
            gb_DimThree.Text = Labels.GraphHalfALLThreeTitle;
            gb_DimFour.Text = Labels.GraphHalfALLFourTitle;
            gb_DimFive.Text = Labels.GraphHalfALLFiveTitle;

            lbl_LevelOneStartTitle.Text = Labels.GraphHalfStarttimeTitle;
            lbl_TimeOneStopTitle.Text = Labels.GraphHalfStoptimeTitle;

            lbl_LevelTwoStartTitle.Text = Labels.GraphHalfStarttimeTitle;
            lbl_TimeTwoStopTitle.Text = Labels.GraphHalfStoptimeTitle;

            lbl_LevelThreeStartTitle.Text = Labels.GraphHalfStarttimeTitle;
            lbl_TimeThreeStopTitle.Text = Labels.GraphHalfStoptimeTitle;

            lbl_LevelFourStartTitle.Text = Labels.GraphHalfStarttimeTitle;
            lbl_TimeFourStopTitle.Text = Labels.GraphHalfStoptimeTitle;

            lbl_LevelFiveStartTitle.Text = Labels.GraphHalfStarttimeTitle;
        }

        /// <summary>
        /// 禁用标签
        /// </summary>
        public string DisableTitle
        {
            get { return rbDisable.Text; }
        }

        /// <summary>
        /// 使能标签
        /// </summary>
        public string EnableTitle
        {
            get { return rbEnable.Text; }
        }

        /// <summary>
        /// 是否禁用
        /// </summary>
        public bool Disable
        {
            get { return rbDisable.Checked; }
            // Checking one radio button clears the other in the same panel, so both CheckedChanged
            // handlers run. Only the newly checked one changes the Enabled state.
            set { rbDisable.Checked = value; }
        }

        /// <summary>
        /// 是否使能
        /// </summary>
        public bool Enable
        {
            get { return rbEnable.Checked; }
            set { rbEnable.Checked = value; }
        }

        /// <summary>
        /// 位置标签
        /// </summary>
        public string LocationTitle
        {
            get { return lblLocation.Text; }
        }

        /// <summary>
        /// 经纬度
        /// </summary>
        public DISLocation HalfLocation { get; set; }

        /// <summary>
        /// 位置索引
        /// </summary>
        public int LocationIndex
        {
            get { return cbLocation.SelectedIndex; }
            // Setting the index raises SelectedIndexChanged, which may open the add form when the
            // value is 0.
            set { cbLocation.SelectedIndex = value; }
        }

        /// <summary>
        /// 获取位置数
        /// </summary>
        public int LocationCount
        {
            get { return cbLocation.Items.Count; }
        }

        /// <summary>
        /// 当前选择的位置名称
        /// </summary>
        public string LocationName
        {
            get { return cbLocation.Text; }
            set { cbLocation.Text = value; }
        }

        /// <summary>
        /// 获取时段1光亮级别
        /// </summary>
        public int LevelOne
        {
            // Because storage is inverted, a bar value of 25 reads as level 75.
            get { return GetLevel(hsb_LevelOne); }
            // The value is stored as 100 minus the level. A level of 30 puts the bar at 70. A
            // level above 100 gives a negative bar value, which the scroll bar rejects with an
            // exception.
            set { SetHScrollBarValue(hsb_LevelOne, value); }
        }

        /// <summary>
        /// 获取时段2光亮级别
        /// </summary>
        public int LevelTwo
        {
            get { return GetLevel(hsb_LevelTwo); }
            set { SetHScrollBarValue(hsb_LevelTwo, value); }
        }

        /// <summary>
        /// 获取时段3光亮级别
        /// </summary>
        public int LevelThree
        {
            get { return GetLevel(hsb_LevelThree); }
            set { SetHScrollBarValue(hsb_LevelThree, value); }
        }

        /// <summary>
        /// 获取时段4光亮级别
        /// </summary>
        public int LevelFour
        {
            get { return GetLevel(hsb_LevelFour); }
            set { SetHScrollBarValue(hsb_LevelFour, value); }
        }

        /// <summary>
        /// 获取时段5光亮级别
        /// </summary>
        public int LevelFive
        {
            get { return GetLevel(hsb_LevelFive); }
            set { SetHScrollBarValue(hsb_LevelFive, value); }
        }

        /// <summary>
        /// 获取时段1停止时间
        /// </summary>
        public int MinuteOne
        {
            // The value is minutes after 15:00. For example, 90 means a stop at 16:30. The user
            // can drag it up to 1140, which is Maximum 1149 minus the default LargeChange of 10,
            // plus 1.
            get { return hsb_TimeOne.Value; }
            // Setting the value raises hsb_TimeOne_ValueChanged, which cascades to the later
            // stages and redraws the graph.
            set { hsb_TimeOne.Value = value; }
        }

        /// <summary>
        /// 获取时段2停止时间
        /// </summary>
        public int MinuteTwo
        {
            get { return hsb_TimeTwo.Value; }
            set { hsb_TimeTwo.Value = value; }
        }

        /// <summary>
        /// 获取时段3停止时间
        /// </summary>
        public int MinuteThree
        {
            get { return hsb_TimeThree.Value; }
            set { hsb_TimeThree.Value = value; }
        }

        /// <summary>
        /// 获取时段4停止时间
        /// </summary>
        public int MinuteFour
        {
            get { return hsb_TimeFour.Value; }
            set { hsb_TimeFour.Value = value; }
        }

        /// <summary>
        /// 初始化DISLocation
        /// </summary>
        public void InitLocation()
        {
            // The location list is read fresh on every call, so a location saved by the add form
            // appears after a reload.
            Configure cnf = new Configure();
            var Clocation = cnf.GetPosition();
            if (Clocation == null || Clocation.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(MessageTips.HalfFormLocationMsg);
                return;
            }

            // The extra entry is added only when no configured position already has the same name.
            if (locationnameread != String.Empty)
            {
                var local = Clocation.Where((p) => p.Name == locationnameread).FirstOrDefault();
                if (local == null)
                {
                    DISLocation dis = new DISLocation() { Name = locationnameread, Extreme = (short)locationExtremeread };
                    Clocation.Add(dis);
                }
            }
            // This keeps the selection changes raised by binding and preselecting from opening the
            // add form.
            showdialog = false;
            cbLocation.DisplayMember = "Name";
            cbLocation.ValueMember = "Name";
            cbLocation.DataSource = Clocation;
            // With more than one entry the second one is preselected, so the first entry is left
            // as the one that opens the add form.
            cbLocation.SelectedIndex = Clocation.Count > 1 ? 1 : 0;
            // HalfLocation is null if no item's name matches the trimmed combo box text.
            HalfLocation = Clocation.Find(p => p.Name == cbLocation.Text.Trim());
        }

        /// <summary>
        /// 初始化DISHalfDayGraph
        /// </summary>
        private void InitDISHalfDayGraph()
        {
            // Builds five back-to-back segments where each StartValue is the previous EndValue:
            // [0,T1], [T1,T2], [T2,T3], [T3,T4] and [T4,1140]. Assigning the list to
            // halfDayGraph.Datas redraws it.
            System.Collections.Generic.List<DynamicData> dynamics = new System.Collections.Generic.List<DynamicData>();

            DynamicData dynamic = new DynamicData();
            dynamic.StartValue = 0;
            dynamic.EndValue = hsb_TimeOne.Value;
            // This depends on the middle label holding text of the form "N%", as written by
            // SetLevel or the designer's "100%". The label "75%" parses to 75.
            dynamic.DimLevel = System.Convert.ToInt32(lbl_LevelOneMiddle.Text.Trim('%'));
            dynamics.Add(dynamic);


            DynamicData dynamic1 = new DynamicData();
            dynamic1.StartValue = dynamic.EndValue;
            dynamic1.EndValue = hsb_TimeTwo.Value;
            dynamic1.DimLevel = System.Convert.ToInt32(lbl_LevelTwoMiddle.Text.Trim('%'));
            dynamics.Add(dynamic1);


            DynamicData dynamic2 = new DynamicData();
            dynamic2.StartValue = dynamic1.EndValue;
            dynamic2.EndValue = hsb_TimeThree.Value;
            dynamic2.DimLevel = System.Convert.ToInt32(lbl_LevelThreeMiddle.Text.Trim('%'));
            dynamics.Add(dynamic2);


            DynamicData dynamic3 = new DynamicData();
            dynamic3.StartValue = dynamic2.EndValue;
            dynamic3.EndValue = hsb_TimeFour.Value;
            dynamic3.DimLevel = System.Convert.ToInt32(lbl_LevelFourMiddle.Text.Trim('%'));
            dynamics.Add(dynamic3);


            DynamicData dynamic4 = new DynamicData();
            dynamic4.StartValue = dynamic3.EndValue;
            // 1140 minutes after 15:00 is 10:00 the next day, the end of the window.
            dynamic4.EndValue = 1140;
            dynamic4.DimLevel = System.Convert.ToInt32(lbl_LevelFiveMiddle.Text.Trim('%'));
            dynamics.Add(dynamic4);

            this.halfDayGraph.Datas = dynamics;
        }

        /// <summary>
        /// 时段1光亮级别改变
        /// </summary>
        private void hsb_LevelOne_ValueChanged(object sender, EventArgs e)
        {
            // The five level handlers differ only in which bar and label they pass in.
            SetLevel(hsb_LevelOne, lbl_LevelOneMiddle);
        }

        /// <summary>
        /// 时段2光亮级别改变
        /// </summary>
        private void hsb_LevelTwo_ValueChanged(object sender, EventArgs e)
        {
            SetLevel(hsb_LevelTwo, lbl_LevelTwoMiddle);
        }

        /// <summary>
        /// 时段3光亮级别改变
        /// </summary>
        private void hsb_LevelThree_ValueChanged(object sender, EventArgs e)
        {
            SetLevel(hsb_LevelThree, lbl_LevelThreeMiddle);
        }

        /// <summary>
        /// 时段4光亮级别改变
        /// </summary>
        private void hsb_LevelFour_ValueChanged(object sender, EventArgs e)
        {
            SetLevel(hsb_LevelFour, lbl_LevelFourMiddle);
        }

        /// <summary>
        /// 时段5光亮级别改变
        /// </summary>
        private void hsb_LevelFive_ValueChanged(object sender, EventArgs e)
        {
            SetLevel(hsb_LevelFive, lbl_LevelFiveMiddle);
        }

        /// <summary>
        /// 设置光亮级别
        /// </summary>
        /// <param name="bar">滚动条</param>
        /// <param name="label">要改变的级别</param>
        private void SetLevel(System.Windows.Forms.HScrollBar bar, System.Windows.Forms.Label label)
        {
            // The label shows the inverted bar value. Bar value 40 shows "60%". The graph is then
            // rebuilt because it reads the level from this label.
            label.Text = (100 - bar.Value) + "%";
            InitDISHalfDayGraph();
        }

        /// <summary>
        /// 获取光亮级别
        /// </summary>
        private int GetLevel(System.Windows.Forms.HScrollBar bar)
        {
            return 100 - bar.Value;
        }

        /// <summary>
        /// 设置滚动条当前值
        /// </summary>
        private void SetHScrollBarValue(System.Windows.Forms.HScrollBar bar, int value)
        {
            // Assigning Value raises ValueChanged, so the label and graph update through SetLevel.
            bar.Value = 100 - value;
        }

        /// <summary>
        /// 时间1发生改变
        /// </summary>
        private void hsb_TimeOne_ValueChanged(object sender, EventArgs e)
        {
            // The clock text is built by adding the bar's minutes to today's 15:00. A value of 600
            // shows "01:00", since the result passes midnight.
            string time = System.DateTime.Today.ToString(YearFormat) + "15:00";
            int value = hsb_TimeOne.Value;
            var d1 = System.Convert.ToDateTime(time).AddMinutes(System.Double.Parse(value.ToString()));

            lbl_TimeOneStopValue.Text = d1.ToString(HourFormat);

            // 与下一时间进行比较
            if (value > hsb_TimeTwo.Value)
            {
                // If the bar already equals this value, the assignment raises no event.
                hsb_TimeTwo.Value = value;
            }
            else
            {
                // Only this branch redraws directly, because the other branch relies on the
                // handler of the next bar.
                lbl_LevelTwoStartValue.Text = lbl_TimeOneStopValue.Text;
                InitDISHalfDayGraph();
            }
        }

        /// <summary>
        /// 时间2发生改变
        /// </summary>
        private void hsb_TimeTwo_ValueChanged(object sender, EventArgs e)
        {
            string time = System.DateTime.Today.ToString(YearFormat) + "15:00";
            int value = hsb_TimeOne.Value, value1 = hsb_TimeTwo.Value;
            // Stage two must end at least one minute after stage one. If the earlier bar is
            // already at 1140 or more, the two are set equal instead.
            if (value1 <= value)
            {
                if (value < 1140)
                    value++;

                // Assigning the bar inside its own ValueChanged handler runs this handler again
                // with the corrected value before the outer call continues. For example, with
                // stage one at 300 and stage two at 300, the bar becomes 301 and the stop label
                // shows 20:01.
                value1 = hsb_TimeTwo.Value = value;
            }
            var d1 = System.Convert.ToDateTime(time).AddMinutes(System.Double.Parse(value1.ToString()));

            // The start label of stage two is always copied from stage one's stop label, so the
            // two stay in step.
            lbl_LevelTwoStartValue.Text = lbl_TimeOneStopValue.Text;
            lbl_TimeTwoStopValue.Text = d1.ToString(HourFormat);

            // 与下一时间进行比较
            if (value1 > hsb_TimeThree.Value)
            {
                hsb_TimeThree.Value = value1;
            }
            else
            {
                lbl_LevelThreeStartValue.Text = lbl_TimeTwoStopValue.Text;
                InitDISHalfDayGraph();
            }
        }

        /// <summary>
        /// 时间3发生改变
        /// </summary>
        private void hsb_TimeThree_ValueChanged(object sender, EventArgs e)
        {
            string time = System.DateTime.Today.ToString(YearFormat) + "15:00";

            int value = hsb_TimeTwo.Value, value1 = hsb_TimeThree.Value;
            // The same ordering rule applies, comparing against stage two's stop time.
            if (value1 <= value)
            {
                if (value < 1140)
                    value++;

                value1 = hsb_TimeThree.Value = value;
            }

            var d1 = System.Convert.ToDateTime(time).AddMinutes(System.Double.Parse(value1.ToString()));

            lbl_LevelThreeStartValue.Text = lbl_TimeTwoStopValue.Text;
            lbl_TimeThreeStopValue.Text = d1.ToString(HourFormat);

            // 与下一时间进行比较
            if (value1 > hsb_TimeFour.Value)
            {
                hsb_TimeFour.Value = value1;
            }
            else
            {
                lbl_LevelFourStartValue.Text = lbl_TimeThreeStopValue.Text;
                InitDISHalfDayGraph();
            }
        }

        /// <summary>
        /// 时间4发生改变
        /// </summary>
        private void hsb_TimeFour_ValueChanged(object sender, EventArgs e)
        {
            string time = System.DateTime.Today.ToString(YearFormat) + "15:00";

            int value = hsb_TimeThree.Value, value1 = hsb_TimeFour.Value;
            // The same ordering rule applies, comparing against stage three's stop time.
            if (value1 <= value)
            {
                if (value < 1140)
                    value++;

                value1 = hsb_TimeFour.Value = value;
            }

            var d1 = System.Convert.ToDateTime(time).AddMinutes(System.Double.Parse(value1.ToString()));

            // This is the last adjustable stop, so there is no further bar to push. Stage five's
            // start label is set and the graph is always redrawn here.
            lbl_LevelFourStartValue.Text = lbl_TimeThreeStopValue.Text;
            lbl_TimeFourStopValue.Text = d1.ToString(HourFormat);

            lbl_LevelFiveStartValue.Text = lbl_TimeFourStopValue.Text;
            InitDISHalfDayGraph();
        }

        /// <summary>
        /// 位置选择改变事件
        /// </summary>
        private void cbLocation_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The positions are reloaded here rather than read from the bound list, so the lookup
            // below sees the current configuration.
            Configure cnf = new Configure();
            var Clocation = cnf.GetPosition();
            // Unlike InitLocation, this appends the extra entry without checking whether the name
            // already exists. Find still returns the first match.
            if (Clocation != null && locationnameread != String.Empty)
            {
                DISLocation dis = new DISLocation() { Name = locationnameread, Extreme = (short)locationExtremeread };
                Clocation.Add(dis);
            }
            if (Clocation == null || Clocation.Count == 0)
            {
                System.Windows.Forms.MessageBox.Show(MessageTips.HalfFormLocationMsg);
                return;
            }
            // Index 0 acts as the entry for adding a new location. It does not change
            // HalfLocation.
            if (cbLocation.SelectedIndex == 0)
            {
                if(showdialog)
                {
                    // The form is shown modelessly, so the control stays usable. The list is
                    // rebuilt only when the form closes.
                    System.Windows.Forms.Form add = LocationCZ.CreateFrom(true);
                    add.FormClosed += new System.Windows.Forms.FormClosedEventHandler(add_FormClosed);
                    add.Show();
                }
            }
            else
            {
                this.HalfLocation = Clocation.Find(p => p.Name == cbLocation.Text.Trim());
            }
            // After the first event following InitLocation, later selections of index 0 will open
            // the add form.
            showdialog = true;
        }
        /// <summary>
        /// 添加对话框关闭后，生成新的对象
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void add_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The data source is cleared before InitLocation rebinds the combo box to a newly read
            // list. That call also clears showdialog, so the rebinding does not reopen the form.
            cbLocation.DataSource = null;
            InitLocation();
        }

        /// <summary>
        /// 禁用标签选择改变事件
        /// </summary>
        private void rbDisable_CheckedChanged(object sender, EventArgs e)
        {
            // The handler acts only for the checked button. Unchecking a button raises this event
            // too, but changes nothing.
            if (rbDisable.Checked)
            {
                cbLocation.Enabled = gb_DimOne.Enabled = gb_DimTwo.Enabled = gb_DimThree.Enabled
                    = gb_DimFour.Enabled = gb_DimFive.Enabled = false;
            }
        }

        /// <summary>
        /// 使能标签选择改变事件
        /// </summary>
        private void rbEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Enabling the controls here undoes the designer's disabled defaults. The constructor
            // calls this handler directly for the same reason.
            if (rbEnable.Checked)
            {
                cbLocation.Enabled = gb_DimOne.Enabled = gb_DimTwo.Enabled = gb_DimThree.Enabled
                    = gb_DimFour.Enabled = gb_DimFive.Enabled = true;
            }
        }
    }
}
