/*
 * An update popup view that runs the base setup first and then calls Root_newGame.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Lobby
{
    public class UpdateToPlayView : UpgradePopupViewBase
    {
        public UpdateToPlayView(Node root) : base(root)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();
            Root_newGame();
        }
    }
}
