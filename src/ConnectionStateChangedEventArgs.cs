using System;

namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Event args to report connection state changes
  /// </summary>
  public class ConnectionStateChangedEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConnectionStateChangedEventArgs"/> class for the specified <see cref="ConnectionState"/>.
    /// </summary>
    public ConnectionStateChangedEventArgs(ConnectionState state)
    {
      // The state is fixed at construction; the private setter is only assigned here, so handlers
      // all see the same value.
      State = state;
    }

    /// <summary>
    /// Gets the connection state.
    /// </summary>
    /// <value>The connection state.</value>
    public ConnectionState State { get; private set; }
  }
}
