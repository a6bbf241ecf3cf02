/*
 * Draws a line chart of PointF values on a fixed grid: the horizontal axis spans 0 to 10 V and the
 * vertical axis spans 0 to 100%. Setting Datas stores the array and invalidates the control, and
 * OnPaint redraws the axes, arrowheads, tick labels and a polyline through consecutive points. X
 * is scaled against 10 and Y against 100, inside a plot area bounded by a 40-pixel left margin, a
 * 20-pixel bottom margin and extra space at the right and top for the arrowheads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace StdTimeCtrlBoard.Graph
{
    public class VLine : Control
    {
        private System.ComponentModel.IContainer components = null;

        public VLine()
        {
            InitializeComponent();
            this.SetControlStyle();
        }
        public VLine(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            this.SetControlStyle();
        }
        /// <summary>
        /// Defaults to four points at the origin, so a new control draws the axes and a zero-length
        /// line.
        /// </summary>
        private PointF[] _datas = new PointF[4];
       
        /// <summary>
        /// 设置风格
        /// </summary>
        private void SetControlStyle()
        {
            SetStyle(ControlStyles.UserPaint |              //控件将自行绘制(而不是通过操作系统来绘制),为控件处理WM_PAINT消息并且不生成WM_ERASEBKGND消息。
           ControlStyles.ResizeRedraw |                     //调整控件大小时重绘控件。
           ControlStyles.SupportsTransparentBackColor |     //此控件支持 alpha 组件小于 255 的颜色，以便对控件正下方的图像可以进行透明处理。
           ControlStyles.AllPaintingInWmPaint |             //无均是继承 OnPaint 方法是由 WM_PAINT 消息触发的；WM_ERASEBKGND 消息也应被忽略，以降低闪烁感。
           ControlStyles.OptimizedDoubleBuffer,             //控件先在缓冲区中绘制，而不是直接绘制到屏幕上。
            true
             );

            SetStyle(ControlStyles.Opaque, false);            //不设置用于透明控件时需要刷新背景的画面情况
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Dis1_10VGraph(e);
         

        }

        /// <summary>
        /// The setter keeps the caller's array by reference; changing its elements later shows only
        /// after another repaint.
        /// </summary>
        public PointF[] Datas
        {
            get { return this._datas; }
            set
            {
                _datas=value ;
                this.Invalidate();
            }
        }



        /// <summary>
        /// Example with a 390x260 client area: xValueWid is 300, so each volt is 30 pixels, and
        /// yValueHig is 200, so each 10% is 20 pixels.
        /// </summary>
        public void Dis1_10VGraph(PaintEventArgs e)
        {
            PointF[] datas = this.Datas;
            var height = this.ClientRectangle.Height;
            var width = this.ClientRectangle.Width;
            var g = e.Graphics;
            using (var myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
            using (var p=new Pen(myBrush, 2))
            using (var font = new Font("verdana", 8))
            {
                g.FillRectangle(myBrush, 0, 0, width, height);
                myBrush.Color = System.Drawing.Color.Black;
                p.Color = Color.Black;
                //time line
                g.DrawLine(p, 40, height - 20, width - 20, height - 20);
                PointF[] dataTime = new PointF[3];//箭头风格的标示
                dataTime[0] = new PointF(width - 20 - 10, height - 20 - 5);
                dataTime[1] =new PointF(width - 20 - 10, height - 20 + 5);
                dataTime[2] = new PointF(width - 20, height - 20);
                g.DrawPolygon(System.Drawing.Pens.Black, dataTime);
                g.FillPolygon(myBrush, dataTime);

                //画横条，1~10v
                int[] xLevel = { 0, 10 };
                // The plot width leaves 40 pixels on the left and 50 on the right, so 10 V lands
                // 10 pixels short of the arrow base.
                int xValueWid = width - 40 - 20 - 10 - 20;
                int xWidValue = xLevel[1] - xLevel[0];
                float xValueWidth = (float)xValueWid / (xWidValue);

                for (int i = xLevel[0]; i <= xWidValue; i += 1)
                {
                    int Lenth = (int)(i * xValueWidth) + 40;
                    string levelName = Convert.ToString(i);
                    int Hig = height - 20;
                    // Only the last tick gets the unit, so the labels read 0 to 9 and then "10V".
                    if (i==xWidValue)
                    {
                        levelName += "V";
                    }
                    g.DrawString(levelName, font, myBrush, Lenth, Hig);
                }

                //画高度
                g.DrawLine(p, 40, height - 20, 40, 10);

                PointF[] Level = new PointF[3];
                // Arrowhead for the vertical axis, with its tip at (40, 10) where the axis line
                // ends.
                Level[0] = new PointF(35, 20);
                Level[1] = new PointF(45, 20);
                Level[2] = new PointF(40, 10);
                g.DrawPolygon(System.Drawing.Pens.Black, Level);
                g.FillPolygon(myBrush, Level);


                //画亮度
                int[] yLevel = { 0, 100 };
                int yValueHig = height - 20 - 10 - 10 - 20;
                // yHigValue is 10, and the label text multiplies the index by it, so the ten
                // labels read 10% to 100%.
                int yHigValue = yLevel[1] / (10);
                float yValueHigh = (float)yValueHig / yHigValue;

                // Starting at 1 omits a 0% label, leaving the corner at the origin free.
                for (int i = 1; i <= yHigValue; i++)//第一个值为空不画
                {
                    string levelName = Convert.ToString(i * yHigValue) + "%";
                    // Each label is placed 8 pixels above its scaled height. With yValueHig 200 on
                    // a 260-pixel control, 50% sits at 260 - 20 - 100 - 8 = 132.
                    int highValue = height - 20 -(int)( i * yValueHigh)-8;

                    using (var graphics = this.CreateGraphics())
                    {
                        var sizes = graphics.MeasureString(levelName, font);
                        // Right-aligns the label against the vertical axis using its measured
                        // width.
                        g.DrawString(levelName, font, myBrush,
                            40 - sizes.Width, highValue);
                    }
                }

                //划数据折线图

                for (int i = 0; i < datas.Length-1; i++)
                {
                    // Point (5, 50) with xValueWid 300 and yValueHig 200 maps to x = 40 + 150 =
                    // 190 and y = height - 20 - 100. Convert.ToInt32 rounds each coordinate to the
                    // nearest pixel.
                    int star_length = 40 + Convert.ToInt32((datas[i].X/xLevel[1])*xValueWid);
                    int star_hig = height - 20 - Convert.ToInt32(datas[i].Y/ yLevel[1] * yValueHig); i++;

                    int end_length = 40 + Convert.ToInt32((datas[i].X / xLevel[1]) * xValueWid);
                    int end_hig = height - 20 - Convert.ToInt32((datas[i].Y / yLevel[1]) * yValueHig); i--;

                    g.DrawLine(p, star_length, star_hig, end_length, end_hig);
                }

             

             
            }

        }

        /// <summary>
        /// Disposes the designer container before the base control releases its own resources.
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
