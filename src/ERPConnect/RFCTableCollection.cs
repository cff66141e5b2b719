using System.Collections.ObjectModel;

namespace ERPConnect
{
	public class RFCTableCollection : Collection<RFCTable>
	{
		/// <summary>
		/// Adds a table with no columns yet and returns it, so the caller can add them.
		/// </summary>
		public RFCTable Add(string name)
		{
			RFCTable table = new RFCTable(name);
			Add(table);
			return table;
		}
	}
}
