/*
 * Label that paints its own text in ForeColor at the top-left corner and resizes itself to the
 * measured text on each paint. GetEmfImage replays that same OnPaint onto a metafile, so the
 * vector image matches what is drawn on screen.
 */
using System.Drawing;
using Ellatro.Common20.BaseClass;
using Ellatro.Common20.Drawing;

namespace Ellatro.UI20.FormCtrlLib.Labels
{
	/// <summary>
	/// 窗体上的标签
	/// </summary>
	public class FormLabel : System.Windows.Forms.Label,
		ITitleControl,
		ISetControlTitle,
		IGetEmfImage
	{
		#region ITitleControl 成员

		string ITitleControl.StringResourceKey
		{
			get;
			set;
		}

		#endregion ITitleControl 成员

		#region ISetControlTitle Members

		string ISetControlTitle.Title
		{
			set
			{
				Text = value;
			}
		}

		#endregion ISetControlTitle Members

		#region IGetEmfImage Members

		/// <summary>
		/// 获取矢量图
		/// </summary>
		public Image GetEmfImage()
		{
			var result = MetafileUtils.CreateMetafile(this);
			using (var g = Graphics.FromImage(result))
			{
				OnPaint(new System.Windows.Forms.PaintEventArgs(g, ClientRectangle));
			}
			return result;
		}

		#endregion IGetEmfImage Members

		#region 事件处理函数
		/// <summary>
		/// OnPaint操作
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			Graphics graphics = e.Graphics;

			using (var brush = new SolidBrush(ForeColor))
			{
				var text = Text;
				var font = Font;
				var size = graphics.MeasureString(text, font);
				// Resizing here keeps the label fitted to its text; the float size is truncated,
				// e.g. a measured 52.7 x 14.9 becomes 52 x 14.
				Size = new Size((int)size.Width, (int)size.Height);

				graphics.DrawString(text, font, brush, 0, 0);
			}
		}

		#endregion 事件处理函数
	}
}
