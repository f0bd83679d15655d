/*
 * Android-specific platform settings, defaulting to eight sound sources and no window title.
 */
namespace Pulse.Platform.Android
{
	public class AndroidPlatformOptions : PlatformOptions
	{
		public bool WindowTitle;
		public int Stencil;
		public ForceOrientation ForcedOrientation;

		public AndroidPlatformOptions()
		{
		    SoundSources = 8;
			WindowTitle = false;
		}
	}
}
