namespace Brimeto.Zenlelix.IO
{
	/// <summary>Called by <code>Connect()</code> to let the host application handle events</summary>
	public delegate void ApplicationDoEvents();
}
