namespace ERPConnect
{
	/// <summary>
	/// Describes a remote function: its parameters and tables, as seen from the caller.
	/// </summary>
	public class RFCFunction
	{
		public RFCFunction(string name)
		{
			Name = name;
			Exports = new RFCParameterCollection();
			Imports = new RFCParameterCollection();
			Tables = new RFCTableCollection();
		}

		public string Name { get; private set; }

		/// <summary>
		/// Parameters sent to the partner, its import parameters.
		/// </summary>
		public RFCParameterCollection Exports { get; private set; }

		/// <summary>
		/// Parameters received from the partner, its export parameters.
		/// </summary>
		public RFCParameterCollection Imports { get; private set; }

		public RFCTableCollection Tables { get; private set; }
	}
}
