namespace ERPConnect
{
	/// <summary>
	/// The data types of remote function parameters and table columns.
	/// </summary>
	public enum RFCTYPE
	{
		CHAR,
		DATE,
		BCD,
		TIME,
		BYTE,
		NUM,
		FLOAT,
		INT,
		INT2,
		INT1,
		STRING,
		XSTRING
	}
}
