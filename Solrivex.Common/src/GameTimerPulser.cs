/*
 * Scene node with no behaviour of its own beyond fixing its Id.
 */
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Common
{
    public class GameTimerPulser : Node
    {
        public GameTimerPulser(Game game, IContentManager manager) : base(game, manager)
        {
            Id = "GameTimerPulser";
        }
    }
}
