/*
 * Builds JSON-like text by joining strings: each node keeps a map from field name to
 * already-formatted value text, plus a list of child nodes. FullJson renders a node's fields as an
 * object and, when children exist, adds their rendered forms as an array under "children",
 * recursing through each child. String values are wrapped in single quotes, so the output is meant
 * for JavaScript rather than strict JSON parsers. Setting a key again overwrites its value, and
 * SetBool(false) removes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Ellatro.Common35
{
	/// <summary>
	/// 基于字符串的Json工具
	/// 
	/// 原理不复杂，实质是字符串粘合， 思想来源于NameValueCollection
	/// 字符串一旦确定很难再修改，所以这个工具的操作都是添加和删除，没有Update的操作
	/// </summary>
	public class JsonDataUtils
	{
		#region 公共

		/// <summary>
		/// 字段是否加引号
		/// </summary>
		public bool AddQuotOnFieldName { get; set; }

		#endregion

		#region 转换为字符串

		/// <summary>
		/// 是否有子节点
		/// </summary>
		private bool HasChildren
		{
			get { return 0 < _children.Count; }
		}

		/// <summary>
		/// 自己节点的json
		/// 不包含子节点
		/// </summary>
		private String SelfJson
		{
			get
			{
				if (_fields.Count == 0)
				{
					return ToDictionary(String.Empty);
				}
				// Field names are written as given and are never escaped; with quoting enabled a
				// field a='x' renders as "{'a':'x'}", and without it as "{a:'x'}".
				string pattern = AddQuotOnFieldName ? "'{0}':{1}":"{0}:{1}";
				return ToDictionary(String.Join(Comma, _fields.Select(item => String.Format(pattern, item.Key, item.Value)).ToArray()));
			}
		}

		/// <summary>
		/// 变成json字典
		/// </summary>
		private static String ToDictionary(string data)
		{
			return String.Format("{{{0}}}", data);
		}

		/// <summary>
		/// 变成json数组
		/// </summary>
		private static String ToArray(string data)
		{
			return String.Format("[{0}]", data);
		}

		/// <summary>
		/// 尝试删除field
		/// </summary>
		/// <param name="key"></param>
		private void TryDeleteField(String key)
		{
			if (_fields.ContainsKey(key))
			{
				_fields.Remove(key);
			}
		}

		/// <summary>
		/// 所有的子节点的json数组
		/// </summary>
		public String ChildrenJson
		{
			get
			{
				if (HasChildren)
				{
					// Each child renders with its own AddQuotOnFieldName setting, and the results
					// are joined with commas inside brackets.
					return ToArray(_children.Select(item => item.FullJson).ToArray());
				}
				return ToArray(String.Empty);
			}
		}

		/// <summary>
		/// 完整的json
		/// </summary>
		public String FullJson
		{
			get
			{
				String savedChildren;
				// Puts the children array into "children" just for this render, then restores any
				// caller-set "children" value or removes the temporary one, so rendering leaves
				// _fields as it was.
				bool hadChildrenField = _fields.TryGetValue("children", out savedChildren);
				if (HasChildren)
				{
					_fields["children"] = ChildrenJson;
				}

				var data = SelfJson;
				if (hadChildrenField)
				{
					_fields["children"] = savedChildren;
				}
				else
				{
					TryDeleteField("children");
				}
				return data;
			}
		}

		#endregion

		#region 子节点

		/// <summary>
		/// 子节点
		/// </summary>
		private readonly IList<JsonDataUtils> _children = new List<JsonDataUtils>();

		/// <summary>
		/// 取得所有字节点
		/// </summary>
		public IList<JsonDataUtils> Children
		{
			get { return _children; }
		}

		#endregion

		#region 通用工具方法

		#region 类型转换

		/// <summary>
		/// 变成json数组
		/// </summary>
		public static String ToArray(String[] values)
		{
			return ToArray(String.Join(",", values));
		}

		/// <summary>
		/// 变成json数组
		/// </summary>
		public static String ToArray(IEnumerable<String> values, bool addQuot)
		{
			if (addQuot)
			{
				values = values.Select(item => QuoteString(item)); //注意引号
			}
			return ToArray(values.ToArray());
		}

		#endregion

		#region 错误

		/// <summary>
		/// 错误信息
		/// </summary>
		private const String Key_ErrorMsg = "ErrorMsg";

		/// <summary>
		/// 错误信息转换为json
		/// </summary>
		/// <param name="msg">错误信息</param>
		public static JsonDataUtils ErrorToJson(String msg)
		{
			var jsonDataUtils = new JsonDataUtils();
			jsonDataUtils.Set(Key_ErrorMsg, msg);
			return jsonDataUtils;
		}

		#endregion

		#endregion

		#region 添加和删除

		private readonly IDictionary<String, String> _fields = new Dictionary<string, string>();
		private const String Comma = ",";

		/// <summary>
		/// 设置布尔值
		/// </summary>
		public void SetBool(String key, bool data)
		{
			if (data)
			{
				// True is stored as the quoted text '1', while false removes the key, so readers
				// must treat a missing key as false.
				Set(key, "1");
			}
			else
			{
				TryDeleteField(key);
			}
		}

		/// <summary>
		/// 设置 data 到 对应 key
		/// </summary>
		public void Set(String key, String data)
		{
			Set(key, data, true);
		}

		/// <summary>
		/// 设置 data 到 对应 key
		/// </summary>
		public void Set(String key, String data, bool addQuot)
		{
			// With addQuot false the text goes in raw, which allows numbers or prebuilt object and
			// array text; any duplicate key replaces the earlier value.
			_fields[key] = addQuot ? QuoteString(data) : data;
		}

		/// <summary>
		/// 用单引号包裹字符串, 并转义其中的特殊字符
		/// </summary>
		private static String QuoteString(String data)
		{
			var sb = new StringBuilder("'");
			foreach (char c in data ?? String.Empty)
			{
				switch (c)
				{
					case '\\': sb.Append("\\\\"); break;
					case '\'': sb.Append("\\'"); break;
					case '"': sb.Append("\\\""); break;
					case '\r': sb.Append("\\r"); break;
					case '\n': sb.Append("\\n"); break;
					case '<': sb.Append("\\u003c"); break;
					case '>': sb.Append("\\u003e"); break;
					case '&': sb.Append("\\u0026"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.Append('\'').ToString();
		}
		#endregion

	}
}
