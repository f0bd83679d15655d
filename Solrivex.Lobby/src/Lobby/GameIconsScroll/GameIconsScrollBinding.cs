/*
 * Specializes the generic scroll binding to pair GameIconModel data with TileGameIconView
 * children, passing the child provider straight to the base.
 */
using Solrivex.Common.Scroll;
using Solrivex.Features.Common.GameIconsScroll;

namespace Solrivex.Lobby.Lobby.GameIconsScroll
{
    public class GameIconsScrollBinding : ScrollBindingBase<GameIconModel, TileGameIconView>
    {
        public GameIconsScrollBinding(IChildViewProvider<TileGameIconView> childProvider) : base(childProvider)
        {
            
        }
    }
}
