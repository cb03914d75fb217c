/*
 * Link states reported in connection status; the async wrappers test only for Connected.
 */
namespace Brimeto.Zenlelix.IO
{
	public enum ConnectionState
	{
		Disconnected,
		Connecting,
		Connected,
		Disconnecting,
		LinkDown,
		OutOfRange,
		WrongPassword
	}
}
