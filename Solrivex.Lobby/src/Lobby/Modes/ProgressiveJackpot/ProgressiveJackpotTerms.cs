using Solrivex.BaseViews;

using Pulse.Scene;

namespace Solrivex.Lobby.Lobby.Modes.ProgressiveJackpot
{
    /// <summary>
    /// Terms page used as the leftmost page of the jackpot scroll; it only constructs its base view
    /// from the root node.
    /// </summary>
    public class ProgressiveJackpotTerms: JackpotTermsViewBase
    {
        public ProgressiveJackpotTerms(Node root)
            : base(root)
        {
            
        }

    }
}
