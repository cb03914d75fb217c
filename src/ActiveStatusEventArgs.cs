using System;

namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Event for ConnectionDeviceManager to update subscribers of the Active status
  /// </summary>
  public class ActiveStatusEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instance of the <see cref="ActiveStatusEventArgs"/> class for the given activeness.
    /// </summary>
    /// <param name="activeStatus">Active status.</param>
    public ActiveStatusEventArgs(bool activeStatus)
    {
      // The value is fixed at construction; the private setter is only assigned here.
      ActiveStatus = activeStatus;
    }

    /// <summary>
    /// Gets the active status.
    /// </summary>
    /// <value></value>
    public bool ActiveStatus { get; private set; }
  }
}
