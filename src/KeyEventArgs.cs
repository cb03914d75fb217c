using System;

namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Defines key event arguments. The holder of the KeyEventArgs changes propeties
  /// to indicate feedback.
  /// </summary>
  public class KeyEventArgs : EventArgs
  {
    /// <summary>
    /// Initializes a new instances of the <see cref="KeyEventArgs"/> class.
    /// </summary>
    public KeyEventArgs()
    {
    }
    /// <summary>
    /// Gets or sets the key;
    /// </summary>
    public string Key { get; set; }
  }
}
