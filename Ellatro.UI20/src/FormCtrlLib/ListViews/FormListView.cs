/*
 * ListView that raises its own SelectedItemsChanged once per mouse gesture rather than once per
 * item selection change. OnMouseDown and OnMouseUp track whether a button is held.
 * OnItemSelectionChanged fires at once when no button is held, and otherwise sets a flag that
 * OnMouseUp consumes to fire a single notification.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.FormCtrlLib.ListViews
{
	/// <summary>
	/// 窗体中用到地ListView
	/// </summary>
	public class FormListView : ListView
	{
		/// <summary>
		/// 获取被选中的项的集合
		/// </summary>
		public IList<FormListViewItem> SelectedFormListViewItems
		{
			get
			{
				return CollectionUtils.ToList<FormListViewItem>(SelectedItems);
			}
		}

		/// <summary>
		/// 获取首个被选中的项的集合
		/// </summary>
		public FormListViewItem FirstFormListViewItem
		{
			get
			{
				// Returns null when nothing is selected or when the first selected item is not a
				// FormListViewItem.
				return 0 < SelectedItems.Count ? SelectedItems[0] as FormListViewItem : null;
			}
		}

		/// <summary>
		/// 获取或设置 一次是否是按下鼠标
		/// </summary>
		private bool _fireSelectedItemsChangedInMouseUp;

		/// <summary>
		/// 获取或设置 是否按下鼠标
		/// </summary>
		private bool _mouseDown;

		/// <summary>
		/// 选中项改变
		/// </summary>
		public event Action20 SelectedItemsChanged;

		/// <summary>
		/// 触发SelectedItemsChanged事件
		/// </summary>
		private void FireSelectedItemsChanged()
		{
			EventUtils.FireEvent(SelectedItemsChanged);
		}

		#region 事件处理函数
		/// <summary>
		/// 鼠标按下
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			_mouseDown = true;

			base.OnMouseDown(e);
		}

		/// <summary>
		/// 鼠标抬起
		/// </summary>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			_mouseDown = false;

			if (_fireSelectedItemsChangedInMouseUp)
			{
				_fireSelectedItemsChangedInMouseUp = false;

				FireSelectedItemsChanged();
			}

			base.OnMouseUp(e);
		}

		/// <summary>
		/// 选中项事件，如果用户是按下鼠标，则暂时不响应SelectedItemsChanged，而是记录下来
		/// </summary>
		protected override void OnItemSelectionChanged(ListViewItemSelectionChangedEventArgs e)
		{
			// Overwritten on each change, so the flag stays true while the button is held. A click
			// that deselects one item and selects another raises two changes here but only one
			// event on mouse up.
			_fireSelectedItemsChangedInMouseUp = _mouseDown;

			if (!_mouseDown)
			{
				FireSelectedItemsChanged();
			}

			base.OnItemSelectionChanged(e);
		}
		#endregion /事件处理函数
	}
}
