/*
 * Custom-painted CLO (constant light output) curve: the points in CLOValues, X = working hours
 * (0 to 127500 h), Y = level (0 to 100 %), drawn as a line chart on white in the style of MTPLine.
 * An empty array draws only the axes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace StdTimeCtrlBoard.Graph
{
    /// <summary>
    /// Painting recomputes everything from the client size and the points array; nothing is cached
    /// between paints.
    /// </summary>
    public class CLOLine : Control
    {
        private const float MaxHours = 127500f;
        private const float MaxLevel = 100f;

        private System.ComponentModel.IContainer components = null;
        private PointF[] _cloValues = new PointF[0];

        public CLOLine()
        {
            InitializeComponent();
            SetControlStyle();
        }

        /// <summary>
        /// Adding the control to the container lets that container dispose it together with its
        /// owner.
        /// </summary>
        public CLOLine(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            SetControlStyle();
        }

        private void SetControlStyle()
        {
            // User painting, all painting in WM_PAINT and double buffering draw the whole chart
            // off-screen in OnPaint. ResizeRedraw repaints on resize because every coordinate
            // depends on the client size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.Opaque, false);
        }

        /// <summary>
        /// CLO坐标点(工作小时, 亮度%)
        /// </summary>
        public PointF[] CLOValues
        {
            get { return _cloValues; }
            set
            {
                // Only assignment repaints; editing elements of the current array in place leaves
                // the old drawing until the next paint.
                _cloValues = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            CLOGraph(e);
        }

        /// <summary>
        /// 工作时间与亮度曲线
        /// </summary>
        public void CLOGraph(PaintEventArgs e)
        {
            PointF[] d = CLOValues ?? new PointF[0];
            int height = ClientRectangle.Height, width = ClientRectangle.Width;
            // The plot spans x from 40 to 40 + xLength and y from height - 20 up to height - 20 -
            // yLength. A 400 x 300 client gives 290 by 240 px, so the point (63750 h, 50 %) lands
            // at (185, 160).
            int xLength = width - 40 - 10 - 10 - 50;
            int yLength = height - 20 - 10 - 10 - 20;
            Graphics g = e.Graphics;
            using (SolidBrush sb = new SolidBrush(Color.White))
            using (Pen p = new Pen(Color.Black, 2))
            using (Font font = new Font("verdana", 8))
            {
                g.FillRectangle(sb, 0, 0, width, height);
                // After the white fill, the same brush is reused for the arrows, text and dots, so
                // this switch must come after FillRectangle.
                sb.Color = Color.Black;

                //x轴
                g.DrawLine(p, 40, height - 20, width - 10, height - 20);
                PointF[] arrowX = { new PointF(width - 20, height - 25), new PointF(width - 20, height - 15), new PointF(width - 10, height - 20) };
                g.FillPolygon(sb, arrowX);
                g.DrawString("0", font, sb, 40, height - 20);
                g.DrawString(MaxHours.ToString(CultureInfo.InvariantCulture) + "h", font, sb, 40 + xLength, height - 20);

                //y轴
                g.DrawLine(p, 40, height - 20, 40, 10);
                PointF[] arrowY = { new PointF(35, 20), new PointF(45, 20), new PointF(40, 10) };
                g.FillPolygon(sb, arrowY);
                for (int level = 50; level <= MaxLevel; level += 50)
                {
                    string text = level + "%";
                    SizeF size = g.MeasureString(text, font);
                    // Only 50 % and 100 % are labelled. The measured width right-aligns each label
                    // against the y axis at x = 40, and half its height centers it on its level.
                    g.DrawString(text, font, sb, 40 - size.Width, height - 20 - level / MaxLevel * yLength - size.Height / 2);
                }

                //曲线与各点亮度
                for (int i = 0; i < d.Length; i++)
                {
                    // Hours above MaxHours are pinned to the right end, but levels are not
                    // limited, so a level above 100 plots above the 100 % label.
                    float x = 40 + Math.Min(d[i].X, MaxHours) / MaxHours * xLength;
                    float y = height - 20 - d[i].Y / MaxLevel * yLength;
                    // Segments join neighbours in array order with no sorting, so unsorted hours
                    // draw back and forth.
                    if (i > 0)
                    {
                        float px = 40 + Math.Min(d[i - 1].X, MaxHours) / MaxHours * xLength;
                        float py = height - 20 - d[i - 1].Y / MaxLevel * yLength;
                        g.DrawLine(p, px, py, x, y);
                    }
                    g.FillEllipse(sb, x - 3, y - 3, 6, 6);
                }
            }
        }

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
