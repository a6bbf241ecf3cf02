/*
 * Custom-painted control that draws the points in Datas as a line chart on white, with an X axis
 * scaled 0 to 90 ℃ and a Y axis scaled 0 to 100 %. Both constructors set the paint styles, so
 * every repaint goes through OnPaint into MTPGraph. MTPGraph recomputes all pixel positions from
 * the current client size, with the origin fixed at (40, height − 20).
 */
using System;
using System.Drawing;//定义了处理图形的类
using System.Windows.Forms;
using System.ComponentModel;
using System.Globalization;
namespace StdTimeCtrlBoard.Graph
{
    public class MTPLine : System.Windows.Forms.Control
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public MTPLine()
        {
            //
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            SetControlStyle();
        }

        public MTPLine(System.ComponentModel.IContainer container)
        {
            ///
            /// Required for Windows.Forms Class Composition Designer support
            ///
            container.Add(this);

            //
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            SetControlStyle();
        }

        /// <summary>
        /// 窗体样式的设置
        /// </summary>
        private void SetControlStyle()
        {

            // The control paints everything itself. ResizeRedraw is needed because every
            // coordinate depends on the client size, and double buffering stops flicker while the
            // background is refilled.
            this.SetStyle(
                ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.OptimizedDoubleBuffer
                , true);
            this.SetStyle(ControlStyles.Opaque, false);
        }

        /// <summary>
        /// 重写绘图事件
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The chart is drawn after the base handler, so it covers anything drawn by Paint
            // event handlers.
            MTPGraph(e);
        }

        /// <summary>
        /// Starts as five points all at (0, 0), so before Datas is assigned the line collapses onto
        /// the origin.
        /// </summary>
        PointF[] _datas = new PointF[5];
        /// <summary>
        /// 坐标点
        /// </summary>
        public PointF[] Datas
        {
            get { return _datas; }
            set
            {
                // Stored by reference without checks. A null value makes the next paint fail when
                // MTPGraph reads its length, and editing elements in place does not repaint.
                _datas = value;
                Invalidate();//重绘
            }
        }

        /// <summary>
        /// 摄氏度和最大输出电量效果图
        /// </summary>
        /// <param name="e"></param>
        public void MTPGraph(PaintEventArgs e)
        {
            PointF[] d = this.Datas;
            int
                height = this.ClientRectangle.Height,//获得窗体控件的普通空间下的高度
                width = this.ClientRectangle.Width;//获得窗体控件的普通空间下的宽度

            Graphics
                g = e.Graphics;
            using (SolidBrush
                sb = new SolidBrush(Color.White))//绘制给纸刷子
            using (Pen
                p = new Pen(Color.Black, 2))//绘制笔
            using (Font
                font = new Font("verdana", 8))
            {
                // The same brush is then switched to black and reused for the arrowheads and all
                // label text.
                g.FillRectangle(sb, 0, 0, width, height);
                sb.Color = Color.Black;
                //x轴，从左向右全黑
                g.DrawLine(
                    p,
                    x1: 40,
                    y1: height - 20,
                    x2: width - 10,
                    y2: height - 20
                    );//画直线

                //x轴的三角形箭头
                PointF[] lostrianbleX = new PointF[]{
                    new PointF(width-10-10,height-20-5),
                    new PointF(width-10-10,height-20+5),
                    new PointF(width-10,height-20)
                };
                g.DrawPolygon(Pens.Black, lostrianbleX);
                g.FillPolygon(sb, lostrianbleX);

                //一格一格的刻度
                int[] shuzi = new int[2]{
                        0,
                        90
                    };
                // Usable X length: a 40-pixel left margin, 10 on the right, 10 for the arrowhead
                // and 30 for the end label. For a 400-pixel-wide control this is 310.
                int x轴文字宽度 = width - 40 - 10 - 10 - 30;
                // 90 / 90 gives 1, so the loop below draws exactly two labels: "0" at x = 40 and
                // "90℃" at the far end.
                int 除数 = shuzi[1] / 90;
                int 每个刻度的差 = x轴文字宽度 / 除数;
                for (int i = 0; i <= 除数; i++)
                {
                    int x轴一个数字宽度 = 40 + (i * 每个刻度的差);
                    string 文字 = Convert.ToString((i) * 90);
                    // Labels have their top edge on the axis line, so they appear just below it.
                    int 文字高度 = height - 20;
                    if (i == 除数)
                    {
                        文字 = 文字 + "℃";
                    }

                    g.DrawString(
                        文字,
                        font,
                        sb,
                        x轴一个数字宽度,
                        文字高度
                        );
                }
                //结束x轴

                //开始y轴
                g.DrawLine(
                    p,
                    x1: 40,
                    y1: height - 20,
                    x2: 40,
                    y2: 10
                    );
                PointF[] lostrianbleY = new PointF[]{
                    new PointF(40-5,10+10),
                    new PointF(40+5,10+10),
                    new PointF(40,10)
                };
                g.DrawPolygon(Pens.Black, lostrianbleY);
                g.FillPolygon(sb, lostrianbleY);

                //y轴，一格一格的刻度
                int[] yxz = new int[2]{
                        0,
                        100
                    };
                // Usable Y length after margins and arrowhead. For a 300-pixel-high control this
                // is 240, so 100 % sits at y = 40.
                int y轴一个数字宽度 = height - 20 - 10 - 10 - 20;
                int y轴被除数 = yxz[1] / 100;
                int 每个y轴刻度的差 = y轴一个数字宽度 / y轴被除数;
                // Starting at 1 means no "0" is drawn on the Y axis; with one step only "100%"
                // appears.
                for (int i = 1; i <= y轴被除数; i++)
                {
                    string 文字 = Convert.ToString((i) * 100);
                    int 文字高度 = height - 20 - (i * 每个y轴刻度的差);
                    if (i == y轴被除数)
                    {
                        文字 = 文字 + "%";
                    }

                    SizeF z大小;
                    // The label is measured so it can be right-aligned against the axis at x = 40.
                    using (Graphics g文字大小 = this.CreateGraphics())
                    {
                        z大小 = g文字大小.MeasureString(文字, font);//计算文字的长度
                    }


                    g.DrawString(
                        文字,
                        font,
                        sb,
                        40-z大小.Width,
                        文字高度
                        );
                }
                //end y

                //循环画出相应的点和数据
                for (int i = 0; i < d.Length - 1; i++)
                {
                    //绘制线，起始点的x轴坐标为 y轴坐标应+40，x/90为温度数，(X/90)*x轴总长度为该温度下与Y轴的距离
                    int start_x = 40 + Convert.ToInt32((d[i].X / shuzi[1]) * x轴文字宽度);
                    // Points use the axis scales: x = 40 + (X / 90) × X length, y = height − 20 −
                    // (Y / 100) × Y length. With 400 × 300, the point (45, 50) becomes (195, 160).
                    // Float division keeps fractions, and Convert.ToInt32 rounds to the nearest
                    // pixel.
                    int start_y = height - 20 - Convert.ToInt32((d[i].Y / yxz[1]) * y轴一个数字宽度);
                    // i is stepped to the next point and restored before the loop's own increment,
                    // so consecutive segments share endpoints. Arrays with fewer than two points
                    // draw no line.
                    i = i + 1;
                    int ned_x = 40 + Convert.ToInt32((d[i].X / shuzi[1]) * x轴文字宽度);
                    int end_y = height - 20 - Convert.ToInt32((d[i].Y / yxz[1]) * y轴一个数字宽度);
                    i = i - 1;
                    g.DrawLine(p, start_x, start_y, ned_x, end_y);
                }

                //绘制X跟Y轴的数字
                for (int i = 1; i < d.Length - 1; i++)
                {
                    // Only inner points get labels, because the first and last are skipped. Each
                    // label sits 15 pixels above its point.
                    float start_x = 40f + Convert.ToSingle((d[i].X / shuzi[1]) * x轴文字宽度);
                    int start_y = height - 20 - Convert.ToInt32((d[i].Y / yxz[1]) * y轴一个数字宽度)-15;
                    float wenzi_x = start_x;
                    string wenzi = d[i].X.ToString(CultureInfo.InvariantCulture);
                    // The second-to-last point shows its Y value with "%" instead of X, nudged 3
                    // pixels right. With five points this is index 3.
                    if (i == d.Length - 2)
                    {
                        wenzi = d[i].Y.ToString(CultureInfo.InvariantCulture) + "%";
                        wenzi_x = wenzi_x + 3;
                    }
                    g.DrawString(
                        wenzi,
                        font,
                        sb,
                        wenzi_x,
                        start_y
                        );
                }
            }
        }//end MTPGraph

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on an explicit Dispose, not from a finaliser.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Required method for Windows.Forms Class Composition Designer support. 
        /// This method is automatically generated and is required for the composition to work if this control is treated as a component.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private System.ComponentModel.IContainer components = null;
    }
}
