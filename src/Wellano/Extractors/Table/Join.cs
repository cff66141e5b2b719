/*
 * Describes one join as a settable pair of left and right tables.
 */
namespace Wellano.Extractors.Table
{
	class Join
	{
		public Table LeftTable { get; set; }

		public Table RightTable { get; set; }
	}
}
