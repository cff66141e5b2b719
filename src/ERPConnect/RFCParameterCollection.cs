using System.Collections.ObjectModel;

namespace ERPConnect
{
	public class RFCParameterCollection : Collection<RFCParameter>
	{
		/// <summary>
		/// Adds a parameter of no fixed length, such as a STRING.
		/// </summary>
		public void Add(string name, RFCTYPE type)
		{
			Add(name, type, 0);
		}

		public void Add(string name, RFCTYPE type, int length)
		{
			Add(new RFCParameter(name, type, length, null));
		}

		/// <summary>
		/// Adds a structure parameter; it travels as its raw record, so its type is BYTE and its
		/// length the record length of the columns as they are now.
		/// </summary>
		public void Add(string name, RFCTableColumnCollection columns)
		{
			Add(new RFCParameter(name, RFCTYPE.BYTE, columns.FixedLength, columns));
		}
	}
}
