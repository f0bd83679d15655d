/*
 * Drives the start free spins popup from the game state machine: entering BeginFreeSpinsPopup
 * displays it, and closing the view resumes the state machine. ShowPopup sets the spin counter and
 * posts the view state that matches the free spins round name and event. The showing and closed
 * hooks share one condition, so background sound stopped on showing plays again on closing while
 * the response is unchanged. The two hooks also mirror each other in registering with the popup
 * coordinator and navigation stack and in pausing and resuming the tutorial.
 */
using Solrivex.Common.View;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Pulse;
using Pulse.Events;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    internal class Game99StartFreeSpinsPopupController : BaseSlotPopupController<Game99StartFreeSpinsPopupView>
    {
        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        /// <summary>
        /// When set, background sound stops while the popup shows for a 'started' event. The next
        /// flag does the same for an 'added' event.
        /// </summary>
        private readonly bool _stopBackgroundSoundOnStart;
        private readonly bool _stopBackgroundSoundOnAdd;
        private readonly Pulse.Scene.BitmapTextNode _multiplierLeft;
        private readonly Pulse.Scene.BitmapTextNode _multiplierRight;

        public Game99StartFreeSpinsPopupController(
            Game99StartFreeSpinsPopupView view,
            ServiceContainer container,
            bool stopBackgroundSoundOnStart,
            bool stopBackgroundSoundOnAdd
        ) : base(view, container, false)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _multiplierLeft = view.View.FindById<Pulse.Scene.BitmapTextNode>("multiplie_txt_1");
            _multiplierRight = view.View.FindById<Pulse.Scene.BitmapTextNode>("multiplie_txt_2");
            _stopBackgroundSoundOnStart = stopBackgroundSoundOnStart;
            _stopBackgroundSoundOnAdd = stopBackgroundSoundOnAdd;


            _gameStateMachine.BeginFreeSpinsPopup.Entered += ShowPopup;

            view.Closed += _gameStateMachine.Resume;
        }

        public void ShowPopup()
        {
            View.Display();
            // A missing FreeSpinsAdded value shows as 0.
            View.SetFreeSpinsCounter(_gameStateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded ?? 0);

            // 'default' is posted before the variant, so each showing starts from the default
            // state.
            View.PostEvent(new ParamEvent<string>("default"));

            switch (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Name)
            {
                case "free":
                {
                    // Other events of a 'free' round leave the popup in its default state.
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started")
                    {
                        View.PostEvent(new ParamEvent<string>("fs"));
                    }
                    else if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
                    {
                        View.PostEvent(new ParamEvent<string>("fs_add"));
                    }
                    break;
                }
                case "freeSpinsMermaidMap":
                {
                    View.PostEvent(new ParamEvent<string>("fs_castle"));
                    // Castle rounds show a multiplier range taken from the first and last
                    // positions of the 'CastleMultiplierRange' group. Without that group, both
                    // texts keep their previous values.
                    var spinSpecialGroup = _gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "CastleMultiplierRange");
                    if (spinSpecialGroup != null)
                    {
                        _multiplierLeft.Text = spinSpecialGroup.Positions.FirstOrDefault().ToString();
                        _multiplierRight.Text = spinSpecialGroup.Positions.LastOrDefault().ToString();
                    }
                    break;
                }
                case "freeRespin":
                {
                    // Any respin event other than 'started' or 'groupSwitched' is shown as added
                    // respins.
                    if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "groupSwitched")
                    {
                        View.PostEvent(new ParamEvent<string>("respin"));
                    }
                    else
                    {
                        View.PostEvent(new ParamEvent<string>("respin_add"));
                    }
                    break;
                }
            }
        }

        protected override void OnPopupShowing()
        {
            // This condition must match the one in OnPopupClosed, or background sound stopped here
            // would not be played again.
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                (_stopBackgroundSoundOnStart && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || 
                 _stopBackgroundSoundOnAdd && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.StopBackgroundSound();
            }

            _slotPopupCoordinator.OnPopupShown(View.PopupId, View);
            _navigationStack.Register(this);
            _tutorialManager.Pause(false);
        }

        protected override void OnPopupClosed()
        {
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _slotSoundController != null &&
                (_stopBackgroundSoundOnStart && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "started" || 
                 _stopBackgroundSoundOnAdd && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added"))
            {
                _slotSoundController.PlayBackgroundSound();
            }

            // Undoes each registration made in OnPopupShowing, in the same order.
            _slotPopupCoordinator.OnPopupHidden(View.PopupId, View);
            _navigationStack.Unregister(this);
            _tutorialManager.Resume(false);
        }
    }
}
