using Pulse.Audio;
using Pulse.Scene;
using Pulse.Content;

namespace SlotTestEngine
{
    /// <summary>
    /// Empty scene node standing in for the top panel, with only the base constructor.
    /// </summary>
    class TestTopPanelNode : Node
    {
        public TestTopPanelNode(Pulse.Game game, IContentManager manager)
            : base(game, manager)
        {
        }
    }
}
