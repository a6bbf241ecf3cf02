/*
 * Static helpers that arrange, close and step through the MDI children of a parent form. One more
 * helper turns a form into an MDI container and attaches a child to it.
 */
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.Forms
{
	/// <summary>
	/// Mdi窗体工具类
	/// </summary>
	public static class MdiWindowUtils
	{
		/// <summary>
		/// Cascade
		/// </summary>
		/// <param name="mdiParent"></param>
		public static void Cascade(Form mdiParent)
		{
			mdiParent.LayoutMdi(MdiLayout.Cascade);
		}

		/// <summary>
		/// Horizontal tiles
		/// </summary>
		/// <param name="mdiParent"></param>
		public static void HorizontalTile(Form mdiParent)
		{
			mdiParent.LayoutMdi(MdiLayout.TileHorizontal);
		}

		/// <summary>
		/// Vertical tiles
		/// </summary>
		/// <param name="mdiParent"></param>
		public static void VerticalTile(Form mdiParent)
		{
			mdiParent.LayoutMdi(MdiLayout.TileVertical);
		}

		/// <summary>
		/// 关闭当前窗体
		/// </summary>
		public static void CloseActiveChild(Form mdiParent)
		{
			// ActiveMdiChild is null when no child is open, and then the call does nothing.
			var activeChildWin = mdiParent.ActiveMdiChild;
			if (null != activeChildWin)
			{
				activeChildWin.Close();
			}
		}

		/// <summary>
		/// 关闭所有窗体
		/// </summary>
		public static void CloseAll(Form mdiParent)
		{
			var childWins = mdiParent.MdiChildren;

			for (int i = childWins.Length - 1; 0 <= i; i--)
			{
				childWins[i].Close();
			}
		}

		/// <summary>
		/// 上一个窗体
		/// </summary>
		public static void ActivePrev(Form mdiParent)
		{
			var childWins = mdiParent.MdiChildren;
			var activeWins = mdiParent.ActiveMdiChild;
			for (int i = 0; i < childWins.Length; i++)
			{
				if (childWins[i] == activeWins)
				{
					// No wrap-around: on the first child the index stays put, so that child is
					// reactivated. With no active child, no match is found and nothing happens.
					int index = i - 1 < 0 ? i : i - 1;
					childWins[index].Activate();
					return;
				}
			}
		}

		/// <summary>
		/// 下一个窗体
		/// </summary>
		/// <param name="mdiParent"></param>
		public static void ActiveNext(Form mdiParent)
		{
			var childWins = mdiParent.MdiChildren;
			var activeWins = mdiParent.ActiveMdiChild;
			for (int i = 0; i < childWins.Length; i++)
			{
				if (childWins[i] == activeWins)
				{
					// Stops at the end in the same way: on the last child, at index Length - 1,
					// the same child is activated again.
					int index = i + 1 < childWins.Length ? i + 1 : i;
					childWins[index].Activate();
					return;
				}
			}
		}

		/// <summary>
		/// 向容器中添加窗体
		/// </summary>
		/// <param name="mdiParent"></param>
		/// <param name="mdiChild"></param>
		public static void SetMdiParentChild(Form mdiParent, Form mdiChild)
		{
			// IsMdiContainer is set first because assigning MdiParent to a form that is not an MDI
			// container throws.
			if (!mdiParent.IsMdiContainer)
			{
				mdiParent.IsMdiContainer = true;
			}

			if (mdiParent.IsMdiContainer)
			{
				mdiChild.MdiParent = mdiParent;
			}
		}
	}
}
