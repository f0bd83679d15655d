/*
 * Popup operation for a level-up. It keeps the machines, the level config and the gift, passes
 * them to its controller through Setup in OnCreated, and completes with an empty result when the
 * back key is pressed.
 */
namespace Solrivex.Lobby.Lobby.UnlockMachines
{
    using System.Collections.Generic;
    using Common.Controllers;
    using Common.Operations;
    using Common.Services;
    using Common.View;
    using Network.Api.Common.Dto;
    using Network.Api.Game.Dto;

    public class LevelUpPopupOperation : PopupOperation<LevelUpController, LevelUpPopup, LevelUpResult>, IBackHandler
    {
        private readonly IList<Machine> _machines;
        private readonly LevelConfig _levelConfig;
        private readonly LevelUpGift _levelUpGift;

        public LevelUpPopupOperation(IList<Machine> machines, LevelConfig levelConfig, LevelUpGift levelUpGift, IOperationContext context, IControllerFactory controllerFactory) 
            : base(context, controllerFactory)
        {
            _machines = machines;
            _levelConfig = levelConfig;
            _levelUpGift = levelUpGift;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            // Runs after base.OnCreated. LevelUpController reads these values in
            // OnInitializeAsync, so it needs them before it initializes.
            Controller.Setup(_machines, _levelConfig, _levelUpGift);
        }

        public bool HandleBackKey()
        {
            // Completes with the same empty result as a collect click, but skips the sharing and
            // the coin resume that CollectClicked performs.
            Complete(LevelUpResult.Empty);
            return true;
        }
    }
}
