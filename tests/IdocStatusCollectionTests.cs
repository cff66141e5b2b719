/*
 * Checks that IdocStatusCollection counts the statuses added to it and returns those very
 * instances by index, in the order they were added.
 */
using ERPConnect.Idocs;
using Xunit;

namespace Library.Tests
{
	public class IdocStatusCollectionTests
	{
		[Fact]
		public void KeepsStatusesInInsertionOrder()
		{
			var first = new IdocStatus();
			var second = new IdocStatus();
			var statuses = new IdocStatusCollection();

			statuses.Add(first);
			statuses.Add(second);

			Assert.Equal(2, statuses.Count);
			Assert.Same(first, statuses[0]);
			Assert.Same(second, statuses[1]);
		}
	}
}
