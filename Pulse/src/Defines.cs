namespace Pulse
{
	/// <summary>
	/// Define how to remove components from engine objects
	/// </summary>
	public enum ComponentRemoveMode
	{
		/// <summary>
		/// Only remove from object
		/// </summary>
		Remove,

		/// <summary>
		/// Remove from object and deinitialize
		/// </summary>
		Deinitialize,

		/// <summary>
		/// Remove from object and remove from engine
		/// </summary>
		Dispose
	}

	/// <summary>
	/// Define direction in space
	/// </summary>
	public enum Direction
	{
		/// <summary>
		/// Horizontal and Vertical are the only values.
		/// </summary>
		Horizontal,
		Vertical
	}
}
