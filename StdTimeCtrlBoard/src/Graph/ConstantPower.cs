/*
 * Draws a current-versus-voltage operating window on the chart built in InitializeComponent, using
 * three line series that are looked up by name. DrawXy is the single redraw path: it clears all
 * series, then draws a fixed dashed outline, a band between two constant-power curves, and a
 * rectangle sized by CurrentPercent. Load, Graph and SetEnable all end in DrawXy. Changing
 * CurrentPercent does not redraw until one of them runs.
 */
using System;
using System.Windows.Forms;

namespace StdTimeCtrlBoard.Graph
{
    public partial class ConstantPower : UserControl
    {
        private const double LargePercent = 70;
        private const double SmallPercent = 45;
        private const double MaxCurrent = 100;
        private const double MaxVoltage = 100;
        private const double Percent21 = 21;
        private const double Percent100 = 100;
        private const double Percent45 = 45;
        private const double Percent0Point7 = 0.7;

        /// <summary>
        /// The default of 100 sends the first draw into the over-70 branch of DrawNormalRange,
        /// which puts the top edge of the rectangle at 70% voltage.
        /// </summary>
        private double _currentPercent = 100;

        public ConstantPower()
        {
            InitializeComponent();
            SetControlStyle();
        }
        /// <summary>
        /// 电流百分比
        /// </summary>
        public double CurrentPercent
        {
            get
            {
                return _currentPercent;
            }
            set
            {
                _currentPercent = value;
            }
        }

        private void SetControlStyle()
        {
            ControlStyles controlStyles = ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer;
            this.SetStyle(controlStyles, true);
            this.SetStyle(ControlStyles.Opaque, false);
        }

        /// <summary>
        /// The paint arguments are ignored; this only rebuilds all series.
        /// </summary>
        public void Graph(PaintEventArgs e)
        {
            DrawXy();
        }

        public void SetEnable(bool enable)
        {
            System.Drawing.Color wrongColor = System.Drawing.Color.Gray;
            System.Drawing.Color normalColor = System.Drawing.Color.Red;
            System.Drawing.Color minColor = System.Drawing.Color.RoyalBlue;
            System.Drawing.Color backColor = System.Drawing.Color.White;
            // When disabled, every series and both backgrounds turn gray; maxRangeSeries is gray
            // in both states.
            if (!enable)
            {
                normalColor = minColor = wrongColor;
                backColor = System.Drawing.Color.DarkGray;
            }
            this.chart1.ChartAreas[0].BackColor = backColor;
            this.chart1.BackColor = backColor;
            this.chart1.Series["maxRangeSeries"].Color = wrongColor;
            this.chart1.Series["normalRangeSeries"].Color = normalColor;
            this.chart1.Series["minRangeSeries"].Color = minColor;

            DrawXy();
        }
        /// <summary>
        /// 绘制坐标
        /// </summary>
        public void DrawXy()
        {
            // Clearing first stops repeated calls from appending a second copy of every point.
            this.chart1.Series["maxRangeSeries"].Points.Clear();
            this.chart1.Series["normalRangeSeries"].Points.Clear();
            this.chart1.Series["minRangeSeries"].Points.Clear();

            // Dashed outline from (45,100) left to 0.7% current, down to 21% voltage, right to
            // 100% current and up to 45% voltage; the stretch from (100,45) back to (45,100) is
            // not drawn.
            this.chart1.Series["maxRangeSeries"].Points.AddXY(45.00, 100.00);
            this.chart1.Series["maxRangeSeries"].Points.AddXY(Percent0Point7, 100.00);
            this.chart1.Series["maxRangeSeries"].Points.AddXY(Percent0Point7, Percent21);
            this.chart1.Series["maxRangeSeries"].Points.AddXY(100.00, Percent21);
            this.chart1.Series["maxRangeSeries"].Points.AddXY(100.00, 45.00);

            // Called with 100 and 100, so the band lies between the curves current × voltage =
            // 7000 and current × voltage = 4500, in percent units.
            DrawMinRange(100, 100);
            DrawNormalRange(this.CurrentPercent);         

        }
        /// <summary>
        /// 最小范围
        /// </summary>
        /// <param name="current"></param>
        /// <param name="voltage"></param>
        private void DrawMinRange(double current, double voltage)
        {
            //top left corner
            for (double i = 0; i <= 100 - 70; i++)
            {
                double x = 70 + i;
                // Keeps x·y = 70·voltage along the upper curve: with voltage 100 and i = 10 the
                // point is (80, 87.5), and the loop ends at (100, 70) when i = 30.
                double y = voltage * (70 / (70 + i));
                this.chart1.Series["minRangeSeries"].Points.AddXY(x, y);
            }
            //maxPower point
            this.chart1.Series["minRangeSeries"].Points.AddXY(current, voltage * 1 * 70 / 100);
            //right bottom corner
            for (double i = 0; i <= 100 - 45; i++)
            {
                double y = 45 + i;
                // Lower curve, walked upward with x·y = 45·current: it runs from (100, 45) at i =
                // 0 to (45, 100) at i = 55.
                double x = current * (45 / (45 + i));
                this.chart1.Series["minRangeSeries"].Points.AddXY(x, y);
            }
            // These two points run along the top edge from 45 to 70, which closes the band where
            // the first loop began.
            this.chart1.Series["minRangeSeries"].Points.AddXY(45, voltage);
            this.chart1.Series["minRangeSeries"].Points.AddXY(70, voltage);
        }
        /// <summary>
        /// 标准范围
        /// </summary>
        /// <param name="currentInputPercent"></param>
        private void DrawNormalRange(double currentInputPercent)
        {
            // Current % Input between 1 and 70
            if (currentInputPercent >= 1 && currentInputPercent <= LargePercent)
            {
                // For inputs from 1 to 70 the rectangle spans 1% to the input current and 21% to
                // 100% voltage, drawn as a loop that ends at its start point.
                chart1.Series["normalRangeSeries"].Points.AddXY(currentInputPercent, 100);
                const double percent1 = 1;   //easy to read
                chart1.Series["normalRangeSeries"].Points.AddXY(percent1, 100);
                chart1.Series["normalRangeSeries"].Points.AddXY(percent1, 21);
                chart1.Series["normalRangeSeries"].Points.AddXY(currentInputPercent, 21);
                chart1.Series["normalRangeSeries"].Points.AddXY(currentInputPercent, 100);
            }
            // % Input > 70
            else if (currentInputPercent > LargePercent)
            {
                double percent1 = 1;   //easy to read

                if (currentInputPercent > 100)
                {
                    // Clamping keeps the rectangle inside the 100% current edge; for example, 130
                    // is drawn as 100.
                    currentInputPercent = 100;
                }

                // Equals 7000 / current, which puts the top corner on the upper constant-power
                // curve: 80 gives 87.5 and 100 gives 70.
                double yValue = 70 * 10000 / currentInputPercent / 100;
                chart1.Series["normalRangeSeries"].Points.AddXY(currentInputPercent, yValue);
                chart1.Series["normalRangeSeries"].Points.AddXY(percent1, yValue);
                chart1.Series["normalRangeSeries"].Points.AddXY(percent1, 21);
                chart1.Series["normalRangeSeries"].Points.AddXY(currentInputPercent, 21);
                chart1.Series["normalRangeSeries"].Points.AddXY(currentInputPercent, yValue);
            }
            else if (currentInputPercent < 1)  
            {
                // Below 1%, only a vertical line at current 1 is drawn. NaN matches none of the
                // three branches, so the series stays empty.
                chart1.Series["normalRangeSeries"].Points.AddXY(1, 100);
                chart1.Series["normalRangeSeries"].Points.AddXY(1, 1);
            }
        }

        private void ConstantPower_Load(object sender, EventArgs e)
        {
            // The series start empty, so nothing shows until this first draw on Load.
            DrawXy();
        }
    }
}
