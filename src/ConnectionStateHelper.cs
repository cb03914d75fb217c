namespace Brimeto.Zenlelix.IO
{
  /// <summary>
  /// Defines whether or not the provided ConnectionState is disconnected.
  /// </summary>
  static public class ConnectionStateHelper
  {
    /// <summary>
    /// Defines whether or not the provided ConnectionState is disconnected.
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public static bool IsDisconnected(ConnectionState state)
    {
      // WrongPassword also counts as disconnected.
      return (state == ConnectionState.Disconnected || state == ConnectionState.WrongPassword);
    }

    /// <summary>
    /// Defines whether or not the provided ConnectionState indicates a connected device
    /// </summary>
    /// <param name="state"></param>
    /// <returns></returns>
    public static bool IsConnected(ConnectionState state)
    {
      // LinkDown still counts as connected. A state may be neither disconnected nor connected.
      return (state == ConnectionState.Connected || state == ConnectionState.LinkDown);
    }
  }
}
