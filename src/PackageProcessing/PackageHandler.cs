/*
 * Holds an unmanaged pointer to a record callback, set only by the constructor.
 */
using ERPConnect;

namespace PackageProcessing
{
	internal class PackageHandler
	{
		private unsafe std.RecordCallback* FRecordCallback;

		public unsafe PackageHandler(std.RecordCallback* recordCallback)
		{
			this.FRecordCallback = recordCallback;
		}
	}
}
