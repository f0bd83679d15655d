/*
 * Holds the start free spins popup scene and closes it in one of two ways. Every 'btnStart' button
 * plays the 'close' state first when the scene has one. The 'respin_add' and 'fs_add' states close
 * the popup by themselves once their entry action is done. Each close returns the scene to its
 * 'default' state.
 */
using Solrivex.Machines.Slots.Common;
using Pulse.Events;
using System;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99
{
    internal class Game99StartFreeSpinsPopupView : BaseSlotPopupView<Game99StartFreeSpinsPopupController>
    {
        public override string PopupId => SlotPopups.StartFreeSpins;

        public Game99StartFreeSpinsPopupView(
            Pulse.ServiceContainer container,
            Pulse.Scene.Node parent,
            Pulse.Scene.Node view)
            : base(parent, view)
        {
            var buttonsClose = view.FindAllById<AbstractButtonNode>("btnStart");
            foreach (var buttonClose in buttonsClose)
            {
                buttonClose.Clicked += OnBackToGameClicked;
            }
            
            var respinAddState = view.StateMachine.FindStateById("respin_add");
            if (respinAddState != null)
            {
                respinAddState.EnterAction.Done += Close;
            }
            
            var fsAddState = view.StateMachine.FindStateById("fs_add");
            if (fsAddState != null)
            {
                fsAddState.EnterAction.Done += Close;
            }
        }


        private void OnBackToGameClicked()
        {
            const string closeState = "close";
            if (View?.StateMachine != null && View.StateMachine.FindStateById(closeState) is { } stateClose)
            {
                Action action = null;
                // The handler is declared before it is assigned so it can remove itself. It fires
                // once per click instead of piling up on later closes.
                action = () =>
                {
                    stateClose.EnterAction.Done -= action;
                    Close();
                };
                stateClose.EnterAction.Done += action;
                View.StateMachine.SendEvent(new ParamEvent<string>(closeState));
            }
            else
            {
                Close();
            }
        }
        
        public override void Close()
        {
            base.Close();
            View.StateMachine.SendEvent(new ParamEvent<string>("default"));
        }

        public void SetFreeSpinsCounter(int counter)
        {
            // Every 'freespin_text' node is updated, so the counter can appear in more than one
            // place in the scene.
            var counterNodes = View.FindAllById<BitmapTextNode>("freespin_text");
            foreach (var textNode in counterNodes)
            {
                textNode.Text = counter.ToString();
            }
        }
    }
}
