/*
 * Lobby scroll icon on SolrivexChallengeInLobby_share_of_coins_packViewBase, wired to a
 * CompetitionIconController. Construction registers the view, each frame's Update lets the
 * controller refresh it after the base update, and Dispose tears the controller's click handler
 * down.
 */
using Solrivex.Shared.Utils;
using Pulse;
using Pulse.Scene;
using Solrivex.Features.Competitions.BaseViews;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Common.Util;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionShareCoinsPackIcon : SolrivexChallengeInLobby_share_of_coins_packViewBase, ICompetitionIcon, IUpdateableScrollIcon
    {
        private readonly CompetitionIconController _iconController;

        public CompetitionShareCoinsPackIcon(Node root, CompetitionIconController iconController) : base(root)
        {
            _iconController = iconController;
            _iconController.Setup(this);
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);
            _iconController.Update();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            // TearDown comes after base disposal and removes the info-button handler that Setup
            // added in the constructor.
            _iconController.TearDown();
        }

        public string SceneUri { get; set; }

        public bool CanBeUpdated(IUpdateableScrollIcon updateCandidate)
        {
            return updateCandidate is CompetitionShareCoinsPackIcon;
        }

        public void UpdateFrom(IUpdateableScrollIcon updateCandidate)
        {
        }
    }
}
