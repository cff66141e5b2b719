namespace ERPConnect.Idocs {
	/// <summary>
	/// One status of an idoc, kept in an <code>IdocStatusCollection</code>.
	/// </summary>
	public class IdocStatus
	{
	}
}
