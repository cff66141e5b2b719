namespace ERPConnect
{
	/// <summary>
	/// A scalar parameter, or a structure parameter that keeps its columns.
	/// </summary>
	public class RFCParameter
	{
		public RFCParameter(string name, RFCTYPE type, int length, RFCTableColumnCollection columns)
		{
			Name = name;
			Type = type;
			Length = length;
			Columns = columns;
		}

		public string Name { get; private set; }

		public RFCTYPE Type { get; private set; }

		/// <summary>
		/// Length in bytes; a structure's is its record length.
		/// </summary>
		public int Length { get; private set; }

		/// <summary>
		/// The fields of a structure parameter; null for a scalar one.
		/// </summary>
		public RFCTableColumnCollection Columns { get; private set; }
	}
}
