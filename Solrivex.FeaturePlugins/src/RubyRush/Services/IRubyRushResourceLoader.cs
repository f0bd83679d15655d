/*
 * Starts resource loading and builds named custom scenes as any Node type.
 */
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.Services
{
	public interface IRubyRushResourceLoader
	{
		TNode CreateCustomScene<TNode>(string itemName) where TNode : Node;
		void StartLoading();
		bool CustomSceneExists();
	}
}
