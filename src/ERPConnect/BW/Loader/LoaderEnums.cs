/*
 * Defines integer-coded status and type values for loader requests, each pinned explicitly.
 */
namespace ERPConnect.BW.Loader
{
	public enum RequestStatus
	{
		UpdatedSuccessfully=0,
		BeingProcessed=1,
		IncorrectOrTerminated=2,
		Unknown=3
	}

	/// <summary>
	/// Explicit values 0 to 4 fix each member's integer even if reordered.
	/// </summary>
	public enum RequestType {TransactionData=0,MasterDataAttributes=1,Texts=2,Hierarchy=3,SomethingElse=4}

}
