/*
 * Builds a cell's text from several child cells. Each child is evaluated against the same entity
 * list and entity, and the results fill the numbered placeholders of FormatText in child order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;

namespace ElvaDex.ExcelInfos
{
	/// <summary>
	/// A cell information with formatted text
	/// </summary>
	public class FormatTextCellInfo : CompositeCellInfo
	{
		#region children 的摘要
		private IList<IDataCellInfo> children;
		#endregion

		#region FormatText 的摘要
		private String formatText;
		#endregion

		#region DataCellInfo Members

		public override IList<IDataCellInfo> Children
		{
			get
			{
				// The list is created on first access, so callers can add children without setting
				// it up.
				if (children == null)
					children = new List<IDataCellInfo>();
				return children;
			}
		}

		#region FormatText 的摘要
		public String FormatText
		{
			get { return formatText; }
			set { this.formatText = value; }
		}
		#endregion

		/// <summary>
		/// 处理对该行范围的查询，得到里面需要转换的字段信息。
		/// </summary>
		/// <param name="entities"></param>
		/// <param name="entity"></param>
		/// <returns></returns>
		public override object GetValue(IList entities, object entity)
		{
			// The child at position i fills placeholder {i}. For example, "\"{0} - {1}\"" with
			// children yielding A and B becomes "{0} - {1}", giving A - B. Fewer values than
			// placeholders makes String.Format throw.
			List<object> arrayCh = new List<object>();
			foreach (var childCell in Children)
			{
				arrayCh.Add(childCell.GetValue(entities, entity));
			}

			String format = NormalizeFormatText(FormatText);

			return String.Format(format, arrayCh.ToArray());
		}

		#endregion

		/// <summary>
		/// delete char " and Spaces
		/// </summary>
		/// <returns></returns>
		private String NormalizeFormatText(String formatText)
		{
			// Removes every double quote, not just those at the ends, and trims whitespace only at
			// the ends. A null FormatText throws here.
			return formatText.Replace("\"", String.Empty).Trim();
		}
	}
}
