/*
 * Custom-painted PWM logic line: X = PWM duty (0 to 100 %), Y = level (0 to 100 %). The line runs
 * from DatasMin to DatasMax (PwmGraph.SetP/SetN set them); YScale, the lowest level, is marked with
 * a dashed line. Datas holds the designer's points and is not drawn. Style as VLine.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace StdTimeCtrlBoard.Graph
{
    /// <summary>
    /// Everything is recomputed from the client size and the property values on each paint, and any
    /// property assignment repaints.
    /// </summary>
    public class PwmLine : Control
    {
        private const float MaxValue = 100f;

        private System.ComponentModel.IContainer components = null;
        private PointF[] _datas = new PointF[0];
        /// <summary>
        /// Both ends default to (0, 0), so until they are set the line has zero length.
        /// </summary>
        private PointF _datasMin;
        private PointF _datasMax;
        private int _yScale;

        public PwmLine()
        {
            InitializeComponent();
            SetControlStyle();
        }

        public PwmLine(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            SetControlStyle();
        }

        private void SetControlStyle()
        {
            // This is the same double-buffered user painting as CLOLine. ResizeRedraw is needed
            // because all coordinates scale with the client size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
        }

        public PointF[] Datas
        {
            get { return _datas; }
            set { _datas = value; Invalidate(); }
        }

        /// <summary>起点(占空比0)</summary>
        public PointF DatasMin
        {
            get { return _datasMin; }
            set { _datasMin = value; Invalidate(); }
        }

        /// <summary>终点(占空比最大)</summary>
        public PointF DatasMax
        {
            get { return _datasMax; }
            set { _datasMax = value; Invalidate(); }
        }

        /// <summary>最低亮度(%)</summary>
        public int YScale
        {
            get { return _yScale; }
            set { _yScale = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PwmGraph(e);
        }

        public void PwmGraph(PaintEventArgs e)
        {
            int height = ClientRectangle.Height, width = ClientRectangle.Width;
            // The data area runs from x = 40 to width - 50 and from y = height - 20 up to 40. A
            // 400 x 300 client gives xLength 310 and yLength 240.
            int xLength = width - 40 - 20 - 10 - 20;
            int yLength = height - 20 - 10 - 10 - 20;
            Graphics g = e.Graphics;
            using (SolidBrush sb = new SolidBrush(Color.White))
            using (Pen p = new Pen(Color.Black, 2))
            using (Font font = new Font("verdana", 8))
            {
                g.FillRectangle(sb, 0, 0, width, height);
                // The white fill comes first, then the same brush turns black for the arrows and
                // labels.
                sb.Color = Color.Black;

                //x轴: PWM占空比
                g.DrawLine(p, 40, height - 20, width - 20, height - 20);
                g.FillPolygon(sb, new[] { new PointF(width - 30, height - 25), new PointF(width - 30, height - 15), new PointF(width - 20, height - 20) });
                for (int i = 0; i <= 100; i += 20)
                {
                    // Labels from 0 to 100 in steps of 20 sit below the axis at their duty
                    // positions. The float MaxValue keeps i / MaxValue fractional, so on a 400 px
                    // wide client 60 lands at 40 + 0.6 * 310 = 226.
                    g.DrawString(i == 100 ? "100%" : i.ToString(), font, sb, 40 + i / MaxValue * xLength, height - 20);
                }

                //y轴: 亮度
                g.DrawLine(p, 40, height - 20, 40, 10);
                g.FillPolygon(sb, new[] { new PointF(35, 20), new PointF(45, 20), new PointF(40, 10) });
                for (int i = 20; i <= 100; i += 20)
                {
                    string text = i + "%";
                    SizeF size = g.MeasureString(text, font);
                    g.DrawString(text, font, sb, 40 - size.Width, height - 20 - i / MaxValue * yLength - size.Height / 2);
                }

                //最低亮度
                float yMin = height - 20 - YScale / MaxValue * yLength;
                // YScale 10 on a 300 px high client gives yMin = 280 - 0.1 * 240 = 256. The dashed
                // pen is disposed right after this one line.
                using (Pen dash = new Pen(Color.Gray, 1) { DashStyle = DashStyle.Dash })
                {
                    g.DrawLine(dash, 40, yMin, 40 + xLength, yMin);
                }

                // Only the straight segment between the two end points is drawn, with no markers
                // and no clamping. On a 400 x 300 client, DatasMin (0, 10) and DatasMax (100, 100)
                // run from (40, 256) to (350, 40).
                g.DrawLine(p,
                    40 + DatasMin.X / MaxValue * xLength, height - 20 - DatasMin.Y / MaxValue * yLength,
                    40 + DatasMax.X / MaxValue * xLength, height - 20 - DatasMax.Y / MaxValue * yLength);
            }
        }

        /// <summary>
        /// Disposes the components container created in InitializeComponent before the base
        /// control.
        /// </summary>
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
            components = new System.ComponentModel.Container();
        }
    }
}
