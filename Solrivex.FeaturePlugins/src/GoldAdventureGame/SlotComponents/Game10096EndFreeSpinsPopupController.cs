/*
 * Controls the end-of-free-spins popup for game 10096, adding gold adventure event tracking and
 * optional sharing. Its services come from the lobby facade. When the popup is shown, it reports
 * the display and presets the share checkbox from the saved sharing setting. When the popup
 * closes, it reports the close. At the share step it shares the current gift token if conditions
 * allow, and only afterwards resumes the popup's state machine.
 */
using System.Threading.Tasks;
using Solrivex.Common.Operations;
using Solrivex.Common.Payments.PriceFormatting;
using Solrivex.Common.Services;
using Solrivex.Common.Social;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Solrivex.FeaturePlugins.GoldAdventureGame.Services;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.GoldAdventureGame.SlotComponents
{
    public class Game10096EndFreeSpinsPopupController : EndFreeSpinsPopupController
    {
        private readonly IAuthorizationHolder _authorizationHolder;
        private readonly IGoldAdventureGameService _goldAdventureGameService;
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;
        private readonly IAppSettings _appSettings;
        private readonly ISharingManager _sharingManager;

        public Game10096EndFreeSpinsPopupController(Machines.Slots.Common.Popups.Views.EndFreeSpinsPopupView<IEndFreeSpinsPopupController> popupView, ServiceContainer container,
            bool stopBackgroundSound, bool useFreespinMode = false) : base(popupView, container, stopBackgroundSound, useFreespinMode)
        {
            _authorizationHolder = container.
                                    GetService<Machines.LobbyFacade>()
                                    .Resolve<IAuthorizationHolder>();

            _goldAdventureGameService = container.
                                        GetService<Machines.LobbyFacade>()
                                        .Resolve<IGoldAdventureGameService>();

            _goldAdventureGameClientEvents = container.
                                             GetService<Machines.LobbyFacade>()
                                             .Resolve<IGoldAdventureGameClientEvents>();

            _appSettings = container.
                           GetService<Machines.LobbyFacade>()
                           .Resolve<IAppSettings>();

            _sharingManager = container.
                              GetService<Machines.LobbyFacade>()
                              .Resolve<ISharingManager>();

            // Removed again in Dispose.
            View.Showed += OnPopupShowed;
        }

        private void OnPopupShowed()
        {
            _goldAdventureGameClientEvents.EndPrizeSpinPopup(GoldAdventureGamePopupValue.Displayed);

            // The checkbox is found by id and may be absent, in which case only the event is sent.
            var button = View.View.FindById<CheckBoxNode>("ShareChb");
            if (_sharingManager.Enabled && button != null)
            {
                // The checkbox's state machine gets an "up" event before Down is set from the
                // saved sharing choice.
                button.StateMachine?.SendEvent(new Pulse.Events.ParamEvent<string>("up"));
                button.Down = _appSettings.Sharing;
            }
        }

        protected override void OnPopupClosed()
        {
            base.OnPopupClosed();
            _goldAdventureGameClientEvents.EndPrizeSpinPopup(GoldAdventureGamePopupValue.Closed);
        }

        protected override async Task DoShare()
        {
            await ShareIfNeeded();
            // Resumes only after sharing finishes, so the popup flow waits for it.
            StateMachineListener.StateMachine.Resume();
        }

        public Task ShareIfNeeded()
        {
            var button = View.View.FindById<CheckBoxNode>("ShareChb");
            // Null when the checkbox is missing; only an explicit true leads to sharing.
            var petDecided = button?.Down;
            
            // Sharing needs the feature on, a non-standalone authorization, a gift token from a
            // collected reward, and the box checked.
            if (_sharingManager.Enabled && !_authorizationHolder.IsStandAlone && _goldAdventureGameService.GiftToken != null && petDecided == true)
            {
                _goldAdventureGameClientEvents.EndPrizeSpinPopup(GoldAdventureGamePopupValue.StartSharing);
                // The checked choice is saved, so OnPopupShowed presets the box next time.
                _appSettings.Sharing = true;

                var config = _sharingManager.CreateSimpleConfig(_goldAdventureGameService.GiftToken, "gold_adventure_game", "win", "I just won!", "Ready to win too? Join today with 200 Free Spins!", "gold_adventure_game", GoldAdventureGameConstants.Sharing.Properties, Solrivex.Common.Services.Properties.Sharing.Default);
                // With no config, nothing is shared and the completed task below is returned.
                if (config != null)
                {
                    return _sharingManager.DoShare(config);
                }
            }

            return Task.FromResult(VoidType.Value);
        }

        public override void Dispose()
        {
            View.Showed -= OnPopupShowed;
            base.Dispose();
        }
    }
}
