/*
 * Hidden helper control that aligns label and input pairs. DoLayout places every label at one
 * shared Left, so the widest label ends RightPadding pixels before the leftmost input. Pairs are
 * registered with AddLayoutControl. The layout is rerun whenever string resources update, since
 * new label text can change label widths.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Ellatro.Common20;
using Ellatro.Common20.Collections;
using StringResources = Ellatro.Common20.StringResources;

namespace Ellatro.UI20.Forms.Layouts
{
	/// <summary>
	/// 标签+文本框 根据右侧列统一调整左侧列位置
	/// </summary>
	public class LabelTextBoxPairLayoutGrid : Control,
		StringResources.IUpdateStringResource
	{
		/// <summary>
		/// 布局的控件集合
		/// </summary>
		private readonly Collection<PairData<Control, Control>> _layoutControls;

		/// <summary>
		/// 右侧列控件
		/// </summary>
		private Collection<Control> RightColumnControls
		{
			get { return _layoutControls.ConvertAll(item => item.DataB); }
		}

		/// <summary>
		/// 左侧列控件
		/// </summary>
		private Collection<Control> LeftColumnControls
		{
			get { return _layoutControls.ConvertAll(item => item.DataA); }
		}

		/// <summary>
		/// 右侧补齐为
		/// </summary>
		[Browsable(false)]
		public static int GlobalRightPadding
		{
			get;
			set;
		}

		/// <summary>
		/// 获取或设置 右侧补齐为
		/// </summary>
		[Browsable(false)]
		public int RightPadding
		{
			get;
			set;
		}

		#region 构造函数
		/// <summary>
		/// 构造函数
		/// </summary>
		static LabelTextBoxPairLayoutGrid()
		{
			GlobalRightPadding = 2;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public LabelTextBoxPairLayoutGrid()
		{
			// Kept invisible; it only holds the pairs and moves other controls.
			Visible = false;

			// Each instance copies the static default at construction, so a later change to
			// GlobalRightPadding affects only grids created afterwards.
			RightPadding = GlobalRightPadding;

			_layoutControls = new Collection<PairData<Control, Control>>();
		}

		#endregion
		#region StringResource.IUpdateStringResource 成员

		void StringResources.IUpdateStringResource.UpdateStringResource()
		{
			DoLayout();
		}

		#endregion StringResource.IUpdateStringResource 成员

		#region 公共函数

		/// <summary>
		/// 添加布局的控件
		/// </summary>
		public void AddLayoutControl(Control label, Control textBox)
		{
			var item = new PairData<Control, Control>
				           {
					           DataA = label,
					           DataB = textBox,
				           };
			_layoutControls.Add(item);
		}

		/// <summary>
		/// 清除布局的控件
		/// </summary>
		public void ClearLayoutControls()
		{
			_layoutControls.Clear();
		}

		/// <summary>
		/// 重新调整布局
		/// </summary>
		public void DoLayout()
		{
			if (_layoutControls.IsEmpty)
			{
				return;
			}

			// maxRight holds the smallest Left among the input controls, so every label ends left
			// of every input. Example: inputs at Left 120 and 130, labels 40 and 60 wide, padding
			// 2 give left = 120 - 2 - 60 = 58.
			int maxRight = ArrayUtils.Min(RightColumnControls.ConvertAll(item => item.Left).ToArray());

			int maxLabelWidth = ArrayUtils.Max(LeftColumnControls.ConvertAll(item => item.Width).ToArray());

			int left = maxRight - RightPadding - maxLabelWidth;

			ForUtils.ForEach(LeftColumnControls, control => { control.Left = left; });
		}
		#endregion 公共函数
	}
}
