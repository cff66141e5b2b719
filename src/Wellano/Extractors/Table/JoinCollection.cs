/*
 * Collects the distinct right-hand tables of a list of joins.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Wellano.Extractors.Table
{
    class JoinCollection : Collection<Join>
    {
        public JoinCollection()
            : base() { }
        public JoinCollection(IList<Join> joins)
            : base(joins) { }

		/// <summary>
		/// Keeps the first join's table for each name, compared case-insensitively and in join
		/// order, so a table joined twice is returned once; left tables are not included.
		/// </summary>
		public IEnumerable<Table> GetJoinTables()
		{
			List<Table> list = new List<Table>();
			foreach (Join current in this)
			{
				if (!list.Any((Table t) => t.Name.Equals(current.RightTable.Name, StringComparison.OrdinalIgnoreCase)))
				{
					list.Add(current.RightTable);
				}
			}
			return list;
		}

	}
}
