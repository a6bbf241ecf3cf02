/*
 * Lets the user set a one-day dimming schedule of five segments and draws it on an AllDayGraph.
 * Four time scroll bars hold segment end points in minutes from midnight, and five reversed level
 * scroll bars hold each segment's percent; the public properties read and write those bars
 * directly. Each bar change runs a ValueChanged handler that refreshes the duration or percent
 * label, pushes later time bars forward so end points do not go backwards, and then rebuilds the
 * graph through InitDISAllDayGraph, which reads times from the bars and levels back from the
 * labels.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace StdTimeCtrlBoard.Graph
{
    public partial class AllDayDynamic : UserControl
    {
        /// <summary>
        /// Pieces joined by GetTitle into text such as "2 hrs:5 mins", matching the designer's
        /// initial "0 hrs:0 mins".
        /// </summary>
        const string HourUnit = "hrs";

        const string TimeSplitChar = ":";

        const string MinuteUnit = "mins";
        public AllDayDynamic()
        {
            // Controls must exist before the resource texts are applied and before
            // InitDISAllDayGraph reads bar values and label texts.
            InitializeComponent();

            LoadStringResource();
            InitDISAllDayGraph();

            // The designer sets rbEnable.Checked before subscribing this handler, so it never
            // fired; calling it here turns on the five group boxes that the designer leaves
            // disabled. The handler ignores sender and e, so nulls are fine.
            this.rbEnable_CheckedChanged(null, null);
        }


        /// <summary>
        /// Overwrites the designer's placeholder texts with the localized strings from
        /// Properties.Labels.
        /// </summary>
        private void LoadStringResource()
        {
            this.lblOverride.Text = Properties.Labels.GraphOverrideTitle;
            this.rbDisable.Text = Properties.Labels.GraphDisableTitle;
            this.rbEnable.Text = Properties.Labels.GraphEnableTitle;


            this.gb_DimOne.Text = Properties.Labels.GraphHalfALLOneTitle;
            this.gb_DimTwo.Text = Properties.Labels.GraphHalfALLTwoTitle;
            this.gb_DimThree.Text = Properties.Labels.GraphHalfALLThreeTitle;
            this.gb_DimFour.Text = Properties.Labels.GraphHalfALLFourTitle;
            this.gb_DimFive.Text = Properties.Labels.GraphHalfALLFiveTitle;
        }

        /// <summary>
        /// Returns the localized text set by LoadStringResource, not the designer's "Disable".
        /// </summary>
        public string DisableTitle
        {
            get { return rbDisable.Text; }
        }

        public string EnableTitle
        {
            get { return rbEnable.Text; }
        }

        /// <summary>
        /// Both radio buttons sit in panelHead, so checking one unchecks the other; they are hidden
        /// by the designer but these setters still toggle the group boxes through the
        /// CheckedChanged handlers.
        /// </summary>
        public bool Disable
        {
            get { return rbDisable.Checked; }
            set { rbDisable.Checked = value; }
        }

        public bool Enable
        {
            get { return rbEnable.Checked; }
            set { rbEnable.Checked = value; }
        }
        /// <summary>
        /// Level bars run right to left with Maximum 109 and the default LargeChange of 10, so the
        /// reachable Value is 0..100, and the level is 100 minus Value.
        /// </summary>
        public int LevelOne
        {
            get { return GetLevel(this.hsb_LevelOne); }
            set { SetHScrollBarValue(this.hsb_LevelOne, value); }
        }
        public int LevelTwo
        {
            get { return GetLevel(this.hsb_LevelTwo); }
            set { SetHScrollBarValue(this.hsb_LevelTwo, value); }
        }
        public int LevelThree
        {
            get { return GetLevel(this.hsb_LevelThree); }
            set { SetHScrollBarValue(this.hsb_LevelThree, value); }
        }
        public int LevelFour
        {
            get { return GetLevel(this.hsb_LevelFour); }
            set { SetHScrollBarValue(this.hsb_LevelFour, value); }
        }
        public int LevelFive
        {
            get { return GetLevel(this.hsb_LevelFive); }
            set { SetHScrollBarValue(this.hsb_LevelFive, value); }
        }

        /// <summary>
        /// Minutes from midnight. A user can drag the bar to 1449 - 10 + 1 = 1440 at most; setting
        /// it fires hsb_TimeOne_ValueChanged, which may move later time bars.
        /// </summary>
        public int MinuteOne
        {
            get { return this.hsb_TimeOne.Value; }
            set { this.hsb_TimeOne.Value = value; }
        }
        public int MinuteTwo
        {
            get { return this.hsb_TimeTwo.Value; }
            set { this.hsb_TimeTwo.Value = value; }
        }
        public int MinuteThree
        {
            get { return this.hsb_TimeThree.Value; }
            set { this.hsb_TimeThree.Value = value; }
        }
        public int MinuteFour
        {
            get { return this.hsb_TimeFour.Value; }
            set { this.hsb_TimeFour.Value = value; }
        }

        #region === DIS 用的 ===

        /// <summary>
        /// 用于 DIS 的 AllDayGraph
        /// </summary>
        private void InitDISAllDayGraph()
        {
            // Builds five contiguous segments: each StartValue is the previous EndValue, so the
            // graph is gap-free from 0 up to 1440.
            List<DynamicData> datas = new List<DynamicData>();

            DynamicData dataOne = new DynamicData();
            dataOne.StartValue = 0;
            dataOne.EndValue = hsb_TimeOne.Value;
            // The level is parsed back from the label text, not the bar, so the label must be
            // written before this runs; text that is not a number after trimming '%' makes
            // Convert.ToInt32 throw.
            dataOne.DimLevel = System.Convert.ToInt32(lbl_LevelOneMiddle.Text.Trim('%'));
            datas.Add(dataOne);

            DynamicData dataTwo = new DynamicData();
            dataTwo.StartValue = dataOne.EndValue;
            dataTwo.EndValue = hsb_TimeTwo.Value;
            dataTwo.DimLevel = System.Convert.ToInt32(lbl_LevelTwoMiddle.Text.Trim('%'));
            datas.Add(dataTwo);

            DynamicData dataThree = new DynamicData();
            dataThree.StartValue = dataTwo.EndValue;
            dataThree.EndValue = hsb_TimeThree.Value;
            dataThree.DimLevel = System.Convert.ToInt32(lbl_LevelThreeMiddle.Text.Trim('%'));
            datas.Add(dataThree);

            DynamicData dataFour = new DynamicData();
            dataFour.StartValue = dataThree.EndValue;
            dataFour.EndValue = hsb_TimeFour.Value;
            dataFour.DimLevel = System.Convert.ToInt32(lbl_LevelFourMiddle.Text.Trim('%'));
            datas.Add(dataFour);

            DynamicData dataFive = new DynamicData();
            dataFive.StartValue = dataFour.EndValue;
            // The fifth segment has no time bar and always runs to the end of the day.
            dataFive.EndValue = 1440;
            dataFive.DimLevel = System.Convert.ToInt32(lbl_LevelFiveMiddle.Text.Trim('%'));
            datas.Add(dataFive);

            // A fresh list is assigned on each rebuild.
            allDayGraph.Datas = datas;
        }

        #endregion

        #region === 事件处理 ===
        private void hsb_LevelOne_ValueChanged(object sender, System.EventArgs e)
        {
            SetLevel(this.hsb_LevelOne, this.lbl_LevelOneMiddle);
        }
        private void hsb_LevelTwo_ValueChanged(object sender, System.EventArgs e)
        {
            SetLevel(this.hsb_LevelTwo, this.lbl_LevelTwoMiddle);
        }
        private void hsb_LevelThree_ValueChanged(object sender, System.EventArgs e)
        {
            SetLevel(this.hsb_LevelThree, this.lbl_LevelThreeMiddle);
        }
        private void hsb_LevelFour_ValueChanged(object sender, System.EventArgs e)
        {
            SetLevel(this.hsb_LevelFour, this.lbl_LevelFourMiddle);
        }
        private void hsb_LevelFive_ValueChanged(object sender, System.EventArgs e)
        {
            SetLevel(this.hsb_LevelFive, this.lbl_LevelFiveMiddle);
        }

        /// <summary>
        /// The label is updated before the redraw because InitDISAllDayGraph reads the level from
        /// this label.
        /// </summary>
        private void SetLevel(HScrollBar bar, Label label)
        {
            label.Text = (100 - bar.Value).ToString() + '%';

            //redraw graph
            InitDISAllDayGraph();
        }

        /// <summary>
        /// Example: bar Value 30 gives a level of 70.
        /// </summary>
        private int GetLevel(HScrollBar bar)
        {
            return (100 - bar.Value);
        }
        /// <summary>
        /// Inverse of GetLevel: level 70 sets Value 30; a result outside the bar's 0..109 range
        /// makes the ScrollBar throw.
        /// </summary>
        private void SetHScrollBarValue(HScrollBar bar, int value)
        {
            bar.Value = 100 - value;
        }

        private void hsb_TimeOne_ValueChanged(object sender, System.EventArgs e)
        {
            // The first segment starts at 0, so its duration equals the bar value.
            int timeValue = hsb_TimeOne.Value;

            lbl_TimeOneMiddle.Text = this.GetTitle(timeValue);

            // Pushing TimeTwo forward runs its handler, which moves TimeTwo one minute past
            // TimeOne, updates labels and redraws, so no redraw is needed here.
            if (timeValue > hsb_TimeTwo.Value)
            {
                hsb_TimeTwo.Value = timeValue;
            }
            else
            {
                // Only segment two's length changes when TimeOne moves while staying below
                // TimeTwo.
                lbl_TimeTwoMiddle.Text = this.GetTitle(hsb_TimeTwo.Value - timeValue);

                InitDISAllDayGraph();
            }
        }

        private void hsb_TimeTwo_ValueChanged(object sender, System.EventArgs e)
        {
            int timeValue = hsb_TimeTwo.Value;
            int middleTime = timeValue - hsb_TimeOne.Value;

            // A non-positive span means TimeTwo is at or before TimeOne; it is moved one minute
            // past TimeOne. Example: TimeOne 500, TimeTwo set to 480 becomes 501, span 1.
            if (middleTime <= 0)
            {
                int newTimeTwoValue = hsb_TimeOne.Value;
                // At 1440 there is no later minute, so TimeTwo equals TimeOne and the span shown
                // is zero.
                if (newTimeTwoValue < 1440)
                {
                    newTimeTwoValue++;
                }
                timeValue = hsb_TimeTwo.Value = newTimeTwoValue;
                middleTime = timeValue - hsb_TimeOne.Value;
            }

            lbl_TimeTwoMiddle.Text = this.GetTitle(middleTime);

            // Same cascade as in hsb_TimeOne_ValueChanged, one step further down the chain.
            if (timeValue > hsb_TimeThree.Value)
            {
                hsb_TimeThree.Value = timeValue;
            }
            else
            {

                lbl_TimeThreeMiddle.Text = this.GetTitle(hsb_TimeThree.Value - timeValue);

                InitDISAllDayGraph();
            }
        }


        private void hsb_TimeThree_ValueChanged(object sender, System.EventArgs e)
        {
            int timeValue = hsb_TimeThree.Value;
            int middleTime = timeValue - hsb_TimeTwo.Value;

            // Same one-minute correction as for TimeTwo, measured against TimeTwo.
            if (middleTime <= 0)
            {
                int newTimeThreeValue = hsb_TimeTwo.Value;
                if (newTimeThreeValue < 1440)
                {
                    newTimeThreeValue++;
                }
                timeValue = hsb_TimeThree.Value = newTimeThreeValue;
                middleTime = timeValue - hsb_TimeTwo.Value;
            }

            lbl_TimeThreeMiddle.Text = this.GetTitle(middleTime);

            // Pushing TimeFour forward lets its handler fix the span and redraw.
            if (timeValue > hsb_TimeFour.Value)
            {
                hsb_TimeFour.Value = timeValue;
            }
            else
            {
                lbl_TimeFourMiddle.Text = this.GetTitle(hsb_TimeFour.Value - timeValue);

                InitDISAllDayGraph();
            }
        }

        /// <summary>
        /// Example: 125 minutes gives 125 / 60 = 2 and 125 % 60 = 5, so "2 hrs:5 mins".
        /// </summary>
        private string GetTitle(int timeValue)
        {
            int hour = timeValue / 60;
            int minute = timeValue % 60;

            string labelText = "";

            labelText = hour + " " + HourUnit + TimeSplitChar + minute + " " + MinuteUnit;

            return labelText;
        }

        /// <summary>
        /// TimeFour is the last bar, so nothing is pushed and the graph is always redrawn.
        /// </summary>
        private void hsb_TimeFour_ValueChanged(object sender, System.EventArgs e)
        {
            int timeValue = hsb_TimeFour.Value;
            int middleTime = timeValue - hsb_TimeThree.Value;

            if (middleTime <= 0)
            {
                int newTimeFourValue = hsb_TimeThree.Value;
                if (newTimeFourValue < 1440)
                {
                    newTimeFourValue++;
                }
                hsb_TimeFour.Value = newTimeFourValue;
                // Recomputed from the bar, since timeValue still holds the corrected-away value.
                middleTime = hsb_TimeFour.Value - hsb_TimeThree.Value;
            }

            lbl_TimeFourMiddle.Text = this.GetTitle(middleTime);

            InitDISAllDayGraph();
        }

        /// <summary>
        /// Only the newly checked button acts, since both buttons raise CheckedChanged on every
        /// switch.
        /// </summary>
        private void rbDisable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbDisable.Checked)
            {
                gb_DimOne.Enabled = gb_DimTwo.Enabled = gb_DimThree.Enabled = gb_DimFour.Enabled = gb_DimFive.Enabled = false;
            }
        }
        private void rbEnable_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbEnable.Checked)
            {
                gb_DimOne.Enabled = gb_DimTwo.Enabled = gb_DimThree.Enabled = gb_DimFour.Enabled = gb_DimFive.Enabled = true;
            }
        }
        #endregion
    }
}
