namespace std
{
	/// <summary>
	/// The native record callback that PackageHandler points to; its layout is the native side's.
	/// </summary>
	internal struct RecordCallback
	{
	}
}
