/*
 * Current screen orientation and safe-area padding as one integer.
 */
namespace Pulse.Platform;

public interface ISafeAreaInfo
{
	ScreenOrientation ScreenOrientation { get; }

	int SafeAreaPadding { get; }
}
