/*
 * Kinds of network encryption reported by Wi-Fi and HaLow devices.
 */
namespace Brimeto.Zenlelix.IO
{
	public enum Encryption
	{
		None,
		Wep,
		Wpa2,
		Wpa3,
		Unknown
	}
}
