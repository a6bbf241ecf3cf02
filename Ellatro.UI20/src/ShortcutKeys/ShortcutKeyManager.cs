using System.Collections.Generic;
using System.Windows.Forms;
using Ellatro.Common20;

namespace Ellatro.UI20.ShortcutKeys
{
	/// <summary>
	/// 快捷键管理器
	/// </summary>
	public class ShortcutKeyManager
	{
		/// <summary>
		/// 快捷键对应的操作
		/// </summary>
		private readonly HashDictionary<Keys, Action20> _shortcutKey2Action2 = new HashDictionary<Keys, Action20>();

		/// <summary>
		/// 移除快捷键
		/// </summary>
		public void ClearShortcutKeys()
		{
			lock (_shortcutKey2Action2)
			{
				_shortcutKey2Action2.Clear();
			}
		}

		/// <summary>
		/// 添加快捷键
		/// </summary>
		/// <param name="map">快捷键与操作的映射</param>
		public void AddShortcutKeys(IDictionary<Keys, Action20> map)
		{
			lock (_shortcutKey2Action2)
			{
				foreach (var item in map)
				{
					_shortcutKey2Action2[item.Key] = item.Value;
				}
			}
		}

		/// <summary>
		/// 响应快捷键
		/// </summary>
		/// <param name="shortcutKey"></param>
		public void FireShortcutKey(Keys shortcutKey)
		{
			EventUtils.FireEvent(_shortcutKey2Action2[shortcutKey]);
		}
	}
}
