/*
 * Two owner-drawn controls chart a list of DynamicData as a step line over a time axis and a
 * 0–100% axis. HalfDayGraph spans 1140 units on its time axis and AllDayGraph spans 1440.
 * Assigning Datas invalidates the control, and OnPaint then redraws everything from scratch:
 * background, time axis with end labels and title, percentage axis with labels, then one level
 * segment per item joined to the next. Both use a 40-pixel left margin and a 20-pixel bottom
 * margin, and every coordinate is derived from those and the client size.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace StdTimeCtrlBoard.Graph
{
    /// <summary>
    /// Plotting reads StartValue, EndValue and DimLevel from each item, scaling the first two
    /// against 1140 and DimLevel against 100.
    /// </summary>
    public class HalfDayGraph : Control
    {
        #region 画30分钟的图
        private System.ComponentModel.IContainer components = null;

        public HalfDayGraph()
        {
            InitializeComponent();
            this.SetControlStyle();
        }
        /// <summary>
        /// Adding the control to the container lets the container dispose it along with its other
        /// components.
        /// </summary>
        public HalfDayGraph(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            this.SetControlStyle();
        }

        /// <summary>
        /// Holds the list to plot; the setter replaces it, and the default is an empty list, so a
        /// new control draws only its axes.
        /// </summary>
        private List<DynamicData> _datas = new List<DynamicData>();
        /// <summary>
        /// 设置风格
        /// </summary>
        private void SetControlStyle()
        {
            // Double buffering with all painting done in OnPaint means each repaint draws the
            // whole chart off-screen before showing it.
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
            DrawHalfGraph(e);


        }
        /// <summary>
        /// 数据集
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<DynamicData> Datas
        {
            // Returns the stored list itself, so items added through the getter are drawn only
            // after something else invalidates the control.
            get { return this._datas; }

            set
            {
                // The list is stored by reference, not copied, and Invalidate schedules a repaint
                // with the new data.
                _datas = (List<DynamicData>)value;
                this.Invalidate();
            }
        }


        /// <summary>
        /// All positions are relative to the plot origin at (40, height - 20). With a 440x220
        /// client area, valueWid is 400 and valueHeight is 200, so one time unit is 400/1140 pixels
        /// and each 20% step is 40 pixels.
        /// </summary>
        private void DrawHalfGraph(PaintEventArgs e)
        {
            List<DynamicData> dataVal = Datas;

            float height = this.ClientRectangle.Height;
            float width = this.ClientRectangle.Width;
            var g = e.Graphics;
            using (var myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
            using (var myPen = new Pen(Color.Black, 2))
            using (var labelFont = new Font("verdana", 8))
            {
                // The brush starts white to clear the background and is switched to black just
                // after, for every later fill and label.
                g.FillRectangle(myBrush, 0, 0, width, height);
                //time line
                g.DrawLine(myPen, 40, height - 20, width - 0, height - 20);
                myBrush.Color = System.Drawing.Color.Black;
                PointF[] dataTime = new PointF[3];
                dataTime[0] = new PointF(width - 0 - 0, height - 20 - 0);
                dataTime[1] = new PointF(width - 0 - 0, height - 20 + 0);
                dataTime[2] = new PointF(width - 0, height - 20);
                g.DrawPolygon(System.Drawing.Pens.Black, dataTime);
                g.FillPolygon(myBrush, dataTime);

                //画横条
                float[] level = { 0, 1140 };
                float valueWid = width - 40 - (0) - 0 - 0;
                // wid comes out as 1, so the tick loop runs for i = 0 and i = 1 only. It draws one
                // label at the left end of the axis and one at the right end.
                float wid = level[1] / (1140);
                float valueWidth = valueWid / wid;

                for (int i = 0; i <= wid; i += 1)
                {
                    float lenth = i * valueWidth + 40;
                    string levelName = string.Empty;
                    float hig = height - 20;

                    if (i == 0)
                    {
                        levelName += "15:00";
                    }
                    if (i == Convert.ToInt32(wid))
                    {
                        levelName += "10:00";

                        using (var graphics = this.CreateGraphics())
                        {
                            var sizes = graphics.MeasureString(levelName, labelFont);
                            // At i = 1, lenth is valueWid + 40, which already equals the client
                            // width. The test therefore holds for any label width, and the end
                            // label is shifted left so it ends at the right edge.
                            if (lenth + sizes.Width > valueWid)
                            {
                                lenth = lenth - sizes.Width;
                            }
                        }
                    }


                    g.DrawString(levelName.Trim(), labelFont, myBrush, lenth, hig);        //绘制x轴刻度值
                }


                using (var graphics = this.CreateGraphics())
                {
                    var sizes = graphics.MeasureString("Time(hh:mm)", labelFont);
                    var xHig = height - 20;
                    // Centres the axis title horizontally on the control, on the same row as the
                    // end labels.
                    var xLeng = width / 2f - Convert.ToInt32(sizes.Width / 2);

                    g.DrawString("Time(hh:mm)".Trim(), labelFont, myBrush, xLeng, xHig);

                }

                //画亮度
                g.DrawLine(myPen, 40, height - 20, 40, 0);
                PointF[] Level = new PointF[3];
                Level[0] = new PointF(40, 0);
                Level[1] = new PointF(40, 0);
                Level[2] = new PointF(40, 0);
                g.DrawPolygon(System.Drawing.Pens.Black, Level);
                g.FillPolygon(myBrush, Level);

                float[] highLevel = { 0, 100 };
                float valueHeight = height - 20 - 0 - 0 - 0;
                // high is 5, so the loop below draws six labels, from 0% to 100% in 20% steps,
                // each valueBrigh pixels above the previous one.
                float high = highLevel[1] / 20;
                float valueBrigh = valueHeight / high;

                for (int i = 0; i <= high; i += 1)
                {
                    string levelName = Convert.ToString(i * 20f) + "%";
                    float brigh = height - 20 - i * valueBrigh;

                    using (var graphics = this.CreateGraphics())
                    {
                        var sizes = graphics.MeasureString(levelName, labelFont);
                        if (i == 0)
                        {
                            // The 0% label is raised by its own text height so it sits above the
                            // time axis instead of on the tick-label row.
                            brigh -= Convert.ToInt32(sizes.Height);
                        }
                        // Right-aligns each percentage label against the vertical axis at x = 40
                        // using its measured width.
                        g.DrawString(levelName, labelFont, myBrush, 40 - sizes.Width, brigh);
                    }



                }

                //划数据折线图
                int index = 0;
                while (index < dataVal.Count)
                {
                    var data = dataVal[index];
                    // A null item stops drawing for this paint, so later items are not plotted.
                    if (data == null)
                        return;

                    // Maps the item onto the chart: with valueWid 400, StartValue 570 gives x1 =
                    // 40 + 0.5 * 400 = 240. With valueHeight 200, DimLevel 50 gives y1 = height -
                    // 20 - 100.
                    float x1 = 40 + data.StartValue / level[1] * valueWid;
                    float y1 = height - 20 - data.DimLevel / highLevel[1] * valueHeight;


                    g.DrawEllipse(myPen, x1 - 3, y1 - 3, 6, 6);
                    g.FillEllipse(myBrush, x1 - 4, y1 - 4, 8, 8);

                    // The segment is horizontal at the item's DimLevel, spanning from StartValue
                    // to EndValue; x2 works out the same as next_x1 below.
                    float x2 = x1 + (data.EndValue - data.StartValue) / level[1] * valueWid;
                    float y2 = height - 20 - data.DimLevel / highLevel[1] * valueHeight;
                    g.DrawLine(myPen, x1, y1, x2, y2);

                    //to prev 
                    float next_x1 = 40 + data.EndValue / level[1] * valueWid;
                    float next_y1 = height - 20 - (data.DimLevel) / highLevel[1] * valueHeight;

                    //to next
                    float next_x2, next_y2;

                    // The connector runs from this item's end point to the next item's start point
                    // at the next item's level. After the last item it drops straight down to the
                    // time axis.
                    if (++index < dataVal.Count)
                    {
                        data = dataVal[index];
                        next_x2 = 40 + data.StartValue / level[1] * valueWid;
                        next_y2 = height - 20 - data.DimLevel / highLevel[1] * valueHeight;
                    }
                    else
                    {
                        next_x2 = next_x1;
                        next_y2 = height - 20;
                    }
                    g.DrawLine(myPen, next_x1, next_y1, next_x2, next_y2);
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
    #endregion

    #region 画24小时的数据
    /// <summary>
    /// Works the same way as HalfDayGraph, but with a 1440-unit time axis labelled "0 hrs" and "24
    /// hrs" and titled "Time duration".
    /// </summary>
    public class AllDayGraph : Control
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
            components = new System.ComponentModel.Container();
        }

        public AllDayGraph()
        {
            InitializeComponent();
            this.SetControlStyle();
        }
        public AllDayGraph(IContainer container)
        {
            container.Add(this);

            InitializeComponent();
            this.SetControlStyle();
        }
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

        private List<DynamicData> _datas = new List<DynamicData>();

        /// <summary>
        /// 数据集
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
        Editor(typeof(System.ComponentModel.Design.CollectionEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public List<DynamicData> Datas
        {
            get { return this._datas; }

            set
            {
                // Stores the given list itself and schedules a repaint; later changes to that list
                // show only on the next repaint.
                _datas = (List<DynamicData>)value;
                this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {

            base.OnPaint(e);
            DrawAllDayGraph(e);
        }
        /// <summary>
        /// Needs the PaintEventArgs of a paint pass, since all drawing goes to e.Graphics; OnPaint
        /// is what supplies it here.
        /// </summary>
        public void DrawAllDayGraph(PaintEventArgs e)
        {
            List<DynamicData> dataVal = Datas;

            float height = this.ClientRectangle.Height;
            float width = this.ClientRectangle.Width;
            var g = e.Graphics;
            using (var myBrush = new System.Drawing.SolidBrush(System.Drawing.Color.White))
            using (var myPen = new Pen(myBrush, 2))
            using (var labelFont = new Font("verdana", 8))
            {
                g.FillRectangle(myBrush, 0, 0, width, height);
                myPen.Color = Color.Black;

                //time line
                g.DrawLine(myPen, 40, height - 20, width - 0, height - 20);
                PointF[] dataTime = new PointF[3];
                dataTime[0] = new PointF(width - 0 - 0, height - 20 - 0);
                dataTime[1] = new PointF(width - 0 - 0, height - 20 + 0);
                dataTime[2] = new PointF(width - 0, height - 20);
                g.DrawPolygon(System.Drawing.Pens.Black, dataTime);
                // The brush turns black only after the arrow outline is drawn; the background fill
                // above must stay white.
                myBrush.Color = System.Drawing.Color.Black;
                g.FillPolygon(myBrush, dataTime);

                //画横条
                float[] level = { 0, 1440 };
                float valueWid = width - 40 - (0) - 0 - 0;
                // wid evaluates to 1, so the loop draws only the "0 hrs" label at the origin and
                // the "24 hrs" label at the right end.
                float wid = level[1] / (1440);
                float valueWidth = valueWid / wid;

                for (int i = 0; i <= wid; i += 1)
                {
                    float lenth = i * valueWidth + 40;
                    string levelName = string.Empty;
                    float hig = height - 20;

                    if (i == 0)
                    {
                        levelName += "0 hrs";
                    }
                    if (i == Convert.ToInt32(wid))
                    {
                        levelName += "24 hrs";
                        using (var graphics = this.CreateGraphics())
                        {
                            var sizes = graphics.MeasureString(levelName, labelFont);
                            // lenth at i = 1 is valueWid + 40, which always exceeds valueWid, so
                            // the "24 hrs" label is always moved left by its own width.
                            if (lenth + sizes.Width > valueWid)
                            {
                                lenth = lenth - sizes.Width;
                            }
                        }
                    }


                    g.DrawString(levelName.Trim(), labelFont, myBrush, lenth, hig);        //绘制x轴刻度值
                }


                using (var graphics = this.CreateGraphics())
                {
                    var sizes = graphics.MeasureString("Time duration", labelFont);
                    var xHig = height - 20;
                    var xLeng = width / 2f - Convert.ToInt32(sizes.Width / 2);

                    g.DrawString("Time duration".Trim(), labelFont, myBrush, xLeng, xHig);

                }

                //画亮度
                g.DrawLine(myPen, 40, height - 20, 40, 0);
                PointF[] Level = new PointF[3];
                Level[0] = new PointF(40, 0);
                Level[1] = new PointF(40, 0);
                Level[2] = new PointF(40, 0);
                g.DrawPolygon(System.Drawing.Pens.Black, Level);
                g.FillPolygon(myBrush, Level);

                float[] highLevel = { 0, 100 };
                float valueHeight = height - 20 - 0 - 0 - 0;
                float high = highLevel[1] / 20;
                float valueBrigh = valueHeight / high;

                for (int i = 0; i <= high; i += 1)
                {
                    string levelName = Convert.ToString(i * 20f) + "%";
                    float brigh = height - 20 - i * valueBrigh;

                    using (var graphics = this.CreateGraphics())
                    {
                        var sizes = graphics.MeasureString(levelName, labelFont);
                        if (i == 0)
                        {
                            // Lifting the 0% label by its text height keeps it clear of the
                            // time-axis labels drawn on the row below.
                            brigh -= Convert.ToInt32(sizes.Height);
                        }
                        g.DrawString(levelName, labelFont, myBrush, 40 - sizes.Width, brigh);
                    }



                }

                //划数据折线图
                int index = 0;
                while (index < dataVal.Count)
                {
                    var data = dataVal[index];
                    if (data == null)
                        return;

                    // Example: StartValue 720 on a 400-pixel axis gives x1 = 40 + 0.5 * 400 = 240.
                    float x1 = 40 + data.StartValue / level[1] * valueWid;
                    float y1 = height - 20 - data.DimLevel / highLevel[1] * valueHeight;


                    g.DrawEllipse(myPen, x1 - 3, y1 - 3, 6, 6);
                    g.FillEllipse(myBrush, x1 - 4, y1 - 4, 8, 8);

                    float x2 = x1 + (data.EndValue - data.StartValue) / level[1] * valueWid;
                    float y2 = height - 20 - data.DimLevel / highLevel[1] * valueHeight;
                    g.DrawLine(myPen, x1, y1, x2, y2);

                    //to prev 
                    float next_x1 = 40 + data.EndValue / level[1] * valueWid;
                    float next_y1 = height - 20 - (data.DimLevel) / highLevel[1] * valueHeight;

                    //to next
                    float next_x2, next_y2;

                    // The last item's connector ends on the time axis at its own end x; any other
                    // item's connector ends at the next item's start point.
                    if (++index < dataVal.Count)
                    {
                        data = dataVal[index];
                        next_x2 = 40 + data.StartValue / level[1] * valueWid;
                        next_y2 = height - 20 - data.DimLevel / highLevel[1] * valueHeight;
                    }
                    else
                    {
                        next_x2 = next_x1;
                        next_y2 = height - 20;
                    }
                    g.DrawLine(myPen, next_x1, next_y1, next_x2, next_y2);
                }

            }

        }
    }
    #endregion
}
