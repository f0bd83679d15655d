/*
 * Operation that owns the level-up popup. It stores the data passed to its constructor, hands it
 * to the controller when created together with an auto-close delay from client properties, and
 * closes the popup itself on the back key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Services;
using Solrivex.Lobby.Lobby.LevelUp.ClientEvents;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Network.Api.Game.Dto;
using Pulse;

namespace Solrivex.Lobby.Lobby.LevelUp.UI
{
    public class LevelUpPopupOperation : PopupOperation<LevelUpController, LevelUpPopup, LevelUpResult>
    {
        private readonly IList<Machine> _machines;
        private readonly LevelConfigDTO _levelConfig;
        private readonly LevelUpGift _levelUpGift;
        private readonly IClientProperties _clientProperties;
        private bool _closeAfterDelay;
        private bool _isHigherMaxBetAvailable;

        public LevelUpPopupOperation(IList<Machine> machines, LevelConfigDTO levelConfig, LevelUpGift levelUpGift, bool closeAfterDelay, bool isHigherMaxBetAvailable, IOperationContext context,
                                     IControllerFactory controllerFactory, IClientProperties clientProperties) : base(context, controllerFactory)
        {
            _machines = machines;
            _levelConfig = levelConfig;
            _levelUpGift = levelUpGift;
            _clientProperties = clientProperties;
            _closeAfterDelay = closeAfterDelay;
            _isHigherMaxBetAvailable = isHigherMaxBetAvailable;
        }

        protected override void OnCreated()
        {
            base.OnCreated();

            // Auto-close delay in milliseconds, 5000 when the "levelup.popup.timer" property is
            // absent.
            int delay = _clientProperties.Get("levelup.popup.timer", 5000);

            // The controller gets these values here rather than through its own constructor, so
            // this call is what gives it its data.
            Controller.Setup(_machines, _levelConfig, _levelUpGift, delay,_closeAfterDelay, _isHigherMaxBetAvailable);
        }

        /// <summary>
        /// If the popup is still open, the back key may first start a share and then completes with
        /// an empty result. It returns true whether or not the popup was already completed.
        /// </summary>
        public override bool HandleBackKey()
        {
            if (!IsCompleted)
            {
                // The share is started but not awaited, so completion happens right away. The
                // "sharing.shareOnClose" property turns this off and defaults to true.
                if (_clientProperties.Get("sharing.shareOnClose", true))
                    Controller.ShareIfNeeded().ConfigureAwait(false);
                Complete(LevelUpResult.Empty);
            }

            return true;
        }
    }
}
