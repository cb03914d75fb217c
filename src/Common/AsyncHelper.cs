using System;
using System.Threading.Tasks;

namespace Brimeto.Zenlelix.Common
{
  /// <summary>
  /// Runs a method in the background behind a Begin/End pair of calls.
  /// </summary>
  internal static class AsyncHelper
  {
    /// <summary>
    /// Starts the method in the background.
    /// </summary>
    /// <param name="method">Method to run.</param>
    /// <param name="callback">Called with the returned IAsyncResult when the method ends; may be null.</param>
    /// <param name="state">AsyncState of the returned IAsyncResult.</param>
    /// <returns>IAsyncResult to pass to EndMethod.</returns>
    public static IAsyncResult BeginMethod<T>(Func<T> method, AsyncCallback callback, object state)
    {
      var task = Task.Factory.StartNew(_ => method(), state);
      if (callback != null)
      {
        task.ContinueWith(t => callback(t));
      }
      return task;
    }

    /// <summary>
    /// Waits for the method started by BeginMethod to end.
    /// </summary>
    /// <param name="asyncResult">IAsyncResult returned from BeginMethod.</param>
    /// <returns>The method's result; the method's own exception is thrown again.</returns>
    public static T EndMethod<T>(IAsyncResult asyncResult)
    {
      return ((Task<T>) asyncResult).GetAwaiter().GetResult();
    }
  }
}
