using System.Collections.ObjectModel;

namespace ERPConnect
{
	/// <summary>
	/// The columns of a table row or structure, in record order.
	/// </summary>
	public class RFCTableColumnCollection : Collection<RFCTableColumn>
	{
		private int? fixedLength;

		/// <summary>
		/// The record length in bytes: the value set, else where the last column ends.
		/// </summary>
		public int FixedLength
		{
			get
			{
				return fixedLength ?? EndOfLastColumn;
			}
			set
			{
				fixedLength = value;
			}
		}

		private int EndOfLastColumn
		{
			get
			{
				if (Count == 0)
					return 0;
				RFCTableColumn last = this[Count - 1];
				return last.Offset + last.Length;
			}
		}

		public void Add(string name, int length, RFCTYPE type)
		{
			Add(name, length, 0, type);
		}

		/// <summary>
		/// The column starts where the column before it ends.
		/// </summary>
		public void Add(string name, int length, int decimals, RFCTYPE type)
		{
			Add(name, length, decimals, type, EndOfLastColumn);
		}

		public void Add(string name, int length, int decimals, RFCTYPE type, int offset)
		{
			Add(new RFCTableColumn(name, length, decimals, type, offset));
		}
	}
}
