using System;

namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Event args to report wifi connection status updates
  /// </summary>
  public class WifiConnectionStatusEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="WifiConnectionStatusEventArgs"/> class for the status.
    /// </summary>
    /// <param name="connectionStatus">Connection status.</param>
    public WifiConnectionStatusEventArgs(IWifiConnectionStatus connectionStatus)
    {
      // The status object is stored as passed, not copied and not checked for null.
      ConnectionStatus = connectionStatus;
    }
    /// <summary>
    /// Gets the Wi-Fi connection status.
    /// </summary>
    public IWifiConnectionStatus ConnectionStatus { get; private set; }
  }
}
