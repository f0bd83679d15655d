/*
 * Gives the game coordinate system, the screen pixel size and aspect selection.
 */
using Pulse;

namespace Solrivex.Common.View
{
	public interface IDisplayConfiguration
	{
		/// <summary>
		/// GameCoordinateSystem is a RectangleF, while ScreenSizeInPixels is a Size.
		/// </summary>
		RectangleF GameCoordinateSystem { get; }
		Size ScreenSizeInPixels { get; }

		AspectType SelectBestAspect(ViewInfo viewInfo);
		AspectType GetNearestAspect();
	}
}
