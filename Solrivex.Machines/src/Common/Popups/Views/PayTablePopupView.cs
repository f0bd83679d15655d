/*
 * Shows the pay table and reports closing to the controller with ViewResult.Cancel, after playing
 * a "close" state when the view has one. The base receives the parent's parent rather than parent
 * itself. The back button is looked up only when a view node is given. TrySetSymbolValue fills
 * every text that has the given id.
 */
using System;
using Solrivex.Machines.Slots.Common.Popups.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Pulse;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    public class PayTablePopupView : BaseSlotPopupView<PayTablePopupController>, IPayTablePopupView
    {
        public enum ViewResult
        {
            Done,
            Cancel
        }

        private const string CloseStateName = "close";

        ButtonNode _backButton;
        private readonly ISoundInstance _sound;

        public override string PopupId => SlotPopups.Paytable;

        /// <summary>
        /// parent.Parent is cast with as, so the base receives null when that grandparent is not a
        /// Node.
        /// </summary>
        public PayTablePopupView(ServiceContainer container, Node parent, Node view) : base((parent.Parent as Node), view)
        {
            _sound = container.GetService<UiSoundModelProvider>().UiSoundModel.PaytableClick;

            if (view != null)
            {
                _backButton = view.FindById<ButtonNode>("backtogame");

                if (_backButton != null)
                {
                    _backButton.Clicked += OnBackButtonClicked;
                }
            }
        }

        private void OnBackButtonClicked()
        {
            AbstractState closeState;

            // Stopping before playing restarts the click sound when it is still running.
            _sound.Stop("");
            _sound.Play("");

            // Without a close state the controller is told at once; otherwise a self-removing
            // handler waits for the close state's enter action to report Done.
            if (_view.StateMachine != null && (closeState = _view.StateMachine.FindStateById(CloseStateName)) != null)
            {
                Action action = null;
                action = new Action(() =>
                {
                    closeState.EnterAction.Done -= action;
                    Controller.CloseView(PayTablePopupView.ViewResult.Cancel);
                });
                closeState.EnterAction.Done += action;

                _view.StateMachine.SendEvent(new ParamEvent<string>(CloseStateName));
            }
            else
            {
                Controller.CloseView(PayTablePopupView.ViewResult.Cancel);
            }
        }

        public void TrySetSymbolValue(string elementId, string textValue)
        {
            var textNodes = _view.FindAllById<BitmapTextNode>(elementId);
            foreach (var textNode in textNodes)
            {
                textNode.Text = textValue;
            }
        }
    }
}
