using Ellatro.Common20.BaseClass;

namespace Ellatro.UI20.FormCtrlLib.ToolStrips
{
	/// <summary>
	/// ToolStipItem的Tip
	/// </summary>
	public class ToolStripItemTipWrapper4Title : TitleControlBase
	{
		/// <summary>
		/// 控件
		/// </summary>
		readonly System.Windows.Forms.ToolStripItem _toolStripItem;

		/// <summary>
		/// 构造函数
		/// </summary>
		public ToolStripItemTipWrapper4Title(System.Windows.Forms.ToolStripItem toolStripItem)
		{
			_toolStripItem = toolStripItem;
		}

		/// <summary>
		/// 标题
		/// </summary>
		public override string Title
		{
			set
			{
				_toolStripItem.ToolTipText = value;
			}
		}
	}
}
