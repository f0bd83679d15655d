/*
 * Shows or hides the free-spins multiplier in two places: the start-free-spins popup and a scene
 * node, each with id mult_hide. The value is TotalJackPotWin from the first special symbol group
 * typed grandMultiplier in the current response. The scene node is updated by handlers added in
 * the constructor for BeginFreeSpinsPopup and FreeSpinsRecovery, while the popup is updated in the
 * OnBeginFreeSpinsPopupEntered override. Each path sends a reset event, then either sends hide
 * when no group exists or the multiplier is 1, or writes the number into its text node.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game122
{
    using System;
    using System.Linq;

    using Pulse.Events;
    using Pulse.Scene;

    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;

    using Slots.Common;

    using reelengine.pcl;

    using ReelEngine.GameStateMachine;


    public class Game122StartFreeSpinsPopupMultiplierComponent : StateMachineListener
    {
        private StartFreeSpinsPopupProvider _freeSpinsPopupProvider;
        private Node _view;
        private Node _gameNode;
        private Node _mult_hide;
        private Node _mult_hide2;
        private BitmapTextNode _multiplier_text;
        private BitmapTextNode _gs_mult;

        private GameStateMachine<ISpinResponse> _gameStateMachine;

        public Game122StartFreeSpinsPopupMultiplierComponent(Pulse.ServiceContainer container)
            : base(container)
        {
            _freeSpinsPopupProvider = container.GetService<StartFreeSpinsPopupProvider>();

            // All nodes are found once here, so the popup view and game node must already contain
            // them when this component is built.
            _view = _freeSpinsPopupProvider.View.View;
            _gameNode = container.GetService<ISlotGame>().GameNode;
            _mult_hide = _view.FindById<Node>("mult_hide");
            _mult_hide2 = _gameNode.FindById<Node>("mult_hide");

            _multiplier_text = _view.FindById<BitmapTextNode>("multiplier_text");
            _gs_mult = _gameNode.FindById<BitmapTextNode>("gs_mult");

            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The scene multiplier is refreshed both when the popup begins and when free spins are
            // recovered, using identical logic.
            _gameStateMachine.BeginFreeSpinsPopup.Entered +=() =>
            {
                var specSymMult = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x =>
                x.Type == "grandMultiplier");
                _mult_hide2.StateMachine.SendEvent(new ParamEvent<string>("mult"));
                // A multiplier of 3 writes "3" into gs_mult, while 1 or a missing group hides the
                // node.
                if (specSymMult == null || specSymMult.TotalJackPotWin == 1)
                {
                    _mult_hide2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
                else
                {
                    _gs_mult.Text = specSymMult.TotalJackPotWin.ToString();
                }
            };

            _gameStateMachine.FreeSpinsRecovery.Entered +=()=>
            {
                var specSymMult = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x =>
                x.Type == "grandMultiplier");
                _mult_hide2.StateMachine.SendEvent(new ParamEvent<string>("mult"));
                if (specSymMult == null || specSymMult.TotalJackPotWin  == 1)
                {
                    _mult_hide2.StateMachine.SendEvent(new ParamEvent<string>("hide"));
                }
                else
                {
                    _gs_mult.Text = specSymMult.TotalJackPotWin.ToString();
                }
            };
        }

        /// <summary>
        /// Reads the multiplier from the state machine's current response rather than the
        /// currentResponse argument.
        /// </summary>
        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            var specSymMult = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "grandMultiplier");
            // Sending "default" first undoes a hide left from an earlier popup before the
            // multiplier is checked.
            _mult_hide.StateMachine.SendEvent(new ParamEvent<string>("default"));
            if (specSymMult == null || specSymMult.TotalJackPotWin == 1)
            {
                _mult_hide.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
            else
            {
                _multiplier_text.Text = specSymMult.TotalJackPotWin.ToString();
            }
        }
    }
}
