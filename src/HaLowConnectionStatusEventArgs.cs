using System;
using Brimeto.Zenlelix.IO.Internal;

namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Event args to report HaLow connection status updates
  /// </summary>
  public class HaLowConnectionStatusEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="HaLowConnectionStatusEventArgs"/> class for the status.
    /// </summary>
    /// <param name="connectionStatus">Connection status.</param>
    public HaLowConnectionStatusEventArgs(IHaLowConnectionStatus connectionStatus)
    {
      // The status object is stored as passed, not copied and not checked for null, so handlers
      // see the same instance the sender holds.
      ConnectionStatus = connectionStatus;
    }
    /// <summary>
    /// Gets the HaLow connection status.
    /// </summary>
    public IHaLowConnectionStatus ConnectionStatus { get; private set; }
  }
}
