/*
 * Checks that JoinCollection.GetJoinTables lists each join's right table in join order, with no
 * repeats.
 */
using System.Linq;
using Wellano.Extractors.Table;
using Xunit;

namespace Library.Tests
{
	public class JoinCollectionTests
	{
		static Join MakeJoin(string left, string right)
		{
			return new Join { LeftTable = new Table { Name = left }, RightTable = new Table { Name = right } };
		}

		[Fact]
		public void ListsEachRightTableOnceWithTheFirstJoinWinning()
		{
			var joins = new JoinCollection(new[] { MakeJoin("MARA", "makt"), MakeJoin("MARA", "MARC"), MakeJoin("MARC", "MAKT") });

			// MAKT repeats makt, so names compare case-insensitively and the first spelling seen
			// is kept.
			Assert.Equal(new[] { "makt", "MARC" }, joins.GetJoinTables().Select(t => t.Name));
		}
	}
}
