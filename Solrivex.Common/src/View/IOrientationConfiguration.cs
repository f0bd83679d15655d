/*
 * Holds a settable portrait flag and decides whether a given scene needs rotating.
 */
namespace Solrivex.Common.View
{
	public interface IOrientationConfiguration
	{
		bool IsPortrait { get; set; }

		bool NeedRotate(string resourcePath, string sceneName);
	}
}
