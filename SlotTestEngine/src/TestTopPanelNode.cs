using Pulse.Audio;
using Pulse.Scene;
using Pulse.Content;

namespace SlotTestEngine
{
    /// <summary>
    /// Empty scene node standing in for the top panel, with only the base constructor. It loads
    /// nothing, so it has no content manager.
    /// </summary>
    class TestTopPanelNode : Node
    {
        public TestTopPanelNode(Pulse.Game game)
            : base(game, null)
        {
        }
    }
}
