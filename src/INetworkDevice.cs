namespace Brimeto.Zenlelix.IO
{
	/// <summary>
	/// An interface to represent a network device over ethernet or wi-fi
	/// </summary>
	public interface INetworkDevice : IDevice
	{
		/// <summary>
		/// IP is a string; callers must parse it before use.
		/// </summary>
		string IP   { get; }
		int    Port { get; }
		NetworkAdapterType AdapterType { get; }
		string Description { get; }
	}
}
