using System;

namespace Brimeto.Zenlelix.IO
{
	/// <summary>
	/// Some radio devices might have a serial port that can be switched to and from between a primary service and an application
	/// This interface allows to switch between and observe the change.
	/// </summary>
	public interface ISwitchableRadioDevice : IRadioDevice
	{
		/// <summary> Fires when the device radio SwitchState has changed due to the primary service or an application</summary>
		event EventHandler<ActiveStatusEventArgs> ActiveStatusChanged;

		/// <summary> Called by the application to switch the device radio away or back to primary service </summary>
		/// <param name="activ">True to make application active, i.e. away from primary service</param>
		void Switch(bool activ);

		/// <summary>True when the application is active and not the primary service</summary>
		bool IsActive { get; }
	}
}
