/*
 * Info popup view for turbo win; it adds only a root-node constructor to its base view.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Features.TurboWin
{
    public class TurboInfoViewBase : TurboInLobbyInfoViewBase
    {
        public TurboInfoViewBase(Node root) : base(root)
        {
        }
    }
}
