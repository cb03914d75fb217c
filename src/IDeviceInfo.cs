namespace Brimeto.Zenlelix.IO
{
	/// <summary> Interface for presenting identifying information about a device.</summary>
	public interface IDeviceInfo
	{
		/// <summary>Gets the user-friendly device name identifier of the device provider.</summary>
		/// <returns>The user-friendly device name identifier of the device provider.</returns>
		string Name { get; }
	}
}
