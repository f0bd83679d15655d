/*
 * Adds nothing to IconsNodeProvider; it builds and attaches the same static and animated icons
 * nodes.
 */
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameComponents;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;

namespace ReelEngine.DefaultGame.GameComponentsProviders
{
	public class StubIconsNodeProvider : IconsNodeProvider
	{
		public StubIconsNodeProvider(Pulse.ServiceContainer c):base(c)
		{			
		}
	}
}
