namespace ERPConnect
{
	/// <summary>
	/// One column of a table row or structure; length and offset count bytes.
	/// </summary>
	public class RFCTableColumn
	{
		public RFCTableColumn(string name, int length, int decimals, RFCTYPE type, int offset)
		{
			Name = name;
			Length = length;
			Decimals = decimals;
			Type = type;
			Offset = offset;
		}

		public string Name { get; private set; }

		public int Length { get; private set; }

		public int Decimals { get; private set; }

		public RFCTYPE Type { get; private set; }

		public int Offset { get; private set; }
	}
}
