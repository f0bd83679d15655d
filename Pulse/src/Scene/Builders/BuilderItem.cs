/*
 * Pairs a scene node with the resource it was built from, and holds an empty action slot for each
 * action the resource lists.
 */
using Pulse.Actions;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Resource.SceneJson;

namespace Pulse.Scene.Builders
{
    public struct BuilderItem
    {
        public BaseNode Node;
        public AbstractAction[] BuildedActions;
        public NodeResource NodeResource;
        
        public BuilderItem(BaseNode node, NodeResource nodeResource)
        {
            BuildedActions = null;
            Node = node;
            NodeResource = nodeResource;
            // BuildedActions stays null when the resource has no actions; otherwise its length
            // equals the resource's action count.
            if (nodeResource.Actions != null)
                BuildedActions = new AbstractAction[nodeResource.Actions.Length];
        }
    }
}
