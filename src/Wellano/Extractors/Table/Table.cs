/*
 * Identifies a table, such as either side of a join, by its name alone.
 */
namespace Wellano.Extractors.Table
{
	class Table
	{
		public string Name { get; set; }
	}
}
