/*
 * Holds an RFC table's name and its column collection, both fixed at construction; the
 * one-argument constructor supplies a new collection.
 */
namespace ERPConnect
{
	public class RFCTable
	{
		public RFCTable(string name)
			: this(name, new RFCTableColumnCollection())
		{
		}

		public RFCTable(string name, RFCTableColumnCollection columns)
		{
			Name = name;
			Columns = columns;
		}

		public string Name { get; private set; }

		public RFCTableColumnCollection Columns { get; private set; }
	}
}
