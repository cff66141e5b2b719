using System;
using ERPConnect;
using Wellano.Common;
using Wellano.Extractors.Table;

namespace Library.Example
{
	static class Program
	{
		static void Main()
		{
			// The layout of RFC_SYSTEM_INFO for a Unicode partner, in bytes.
			RFCFunction function = RFCFunctionFactory.GenerateFunctionObjectForRFC_SYSTEM_INFO(true);
			Console.WriteLine(function.Name);
			foreach (RFCParameter parameter in function.Imports)
			{
				Console.WriteLine("  import {0}: {1}, length {2}", parameter.Name, parameter.Type, parameter.Length);
				foreach (RFCTableColumn column in parameter.Columns)
				{
					Console.WriteLine("    {0}: {1}, offset {2}, length {3}", column.Name, column.Type, column.Offset, column.Length);
				}
			}

			// A dictionary field of type id 'P' with 13 digits and 2 decimals.
			AbapType type = MetaDataHelper.AbapTypeIdToAbapType('P');
			Console.WriteLine("type id P: {0}, RFC type {1}, display length {2}",
				type, MetaDataHelper.AbapTypeToRfcType(type), MetaDataHelper.ColumnLengthToDisplayLength(13, 2, type));

			// A packed number as a German partner writes it.
			Console.WriteLine("packed \"1234,56-\": {0}", ABAPStringConverter.Parse("1234,56-", AbapType.PackedNumber));
		}
	}
}
