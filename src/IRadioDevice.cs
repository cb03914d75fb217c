namespace Brimeto.Zenlelix.IO
{
	/// <summary>
	/// Radio device controlled over a socket on the given Port.
	/// </summary>
	public interface IRadioDevice : IDevice
	{
		/// <summary>
		/// Application must use this port to create a socket to control and operate this radio device
		/// </summary>
		int Port { get; }
	}
}
