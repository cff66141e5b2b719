using System;

namespace ERPConnect
{
	/// <summary>
	/// One record laid out by a column collection, such as a row of a table, with a value for each
	/// column.
	/// </summary>
	public class RFCStructure
	{
		private readonly RFCTableColumnCollection columns;
		private readonly object[] values;

		public RFCStructure(RFCTableColumnCollection columns)
		{
			this.columns = columns;
			this.values = new object[columns.Count];
		}

		/// <summary>
		/// The value of the column with this name; a name that is none of the columns throws.
		/// </summary>
		public object this[string name]
		{
			get
			{
				return values[IndexOf(name)];
			}
			set
			{
				values[IndexOf(name)] = value;
			}
		}

		private int IndexOf(string name)
		{
			for (int i = 0; i < values.Length; i++)
			{
				if (columns[i].Name == name)
					return i;
			}
			throw new ArgumentOutOfRangeException("name", name, "is not a column of this structure");
		}
	}
}
