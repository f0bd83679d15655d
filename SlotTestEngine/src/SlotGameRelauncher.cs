/*
 * Does nothing when asked to restart the game, so restart requests are ignored.
 */
using Solrivex.Common;
using Solrivex.Machines;

namespace SlotTestEngine
{
    internal class SlotGameRelauncher : IGameRelauncher
    {
        public void Restart()
        {
            // nothing to restart here
        }

    }
}
