namespace Solrivex.Features.Common.Util
{
	/// <summary>
	/// Defines an output formats of a ui timer.
	/// </summary>
	public enum UiTimerFormat
	{
		/// <summary>
		/// Currently the only format.
		/// </summary>
		LongTimeEventFormat,
	}

}
