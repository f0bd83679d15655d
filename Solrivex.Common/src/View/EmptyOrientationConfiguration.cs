/*
 * An orientation configuration that never reports portrait, ignores assignments to IsPortrait and
 * never asks for rotation.
 */
namespace Solrivex.Common.View
{
	public class EmptyOrientationConfiguration : IOrientationConfiguration
	{
		public bool IsPortrait { get => false; set { } }
		public bool NeedRotate(string resourcePath, string sceneName)
		{
			return false;
		}
	}
}
