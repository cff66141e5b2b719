/*
 * Enumerates five aggregate operations, with None as the zero default.
 */
using Wellano.Common;

namespace Wellano.Extractors.Table
{
	enum AggregateFunctions
	{
		None,
		AVG,
		COUNT,
		MAX,
		MIN,
		SUM
	}
}
