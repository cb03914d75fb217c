/*
 * Choices for the ConnectionStatusUpdateRate property of Wi-Fi and HaLow devices.
 */
namespace Brimeto.Zenlelix.IO
{
	public enum UpdateRate
	{
		Auto,
		OneHz
	}
}
