/*
 * Drives the popup node's state machine. The "multiplier" event plays the animation, the "default"
 * event closes it, and the Close handler is attached to the end of the enter action of the
 * "multiplier" state. The touch and state-machine subscriptions wait until the game state machine
 * enters Init. GetAnimationAction writes the multiplier text and keeps the returned action, so a
 * touch on the view can end it early.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game87
{
    using Solrivex.Common.Util;
    using Pulse;
    using Pulse.Actions;
    using Pulse.Actions.Interval;
    using Pulse.Events;
    using Pulse.Scene;
    using Pulse.Fsm;
    using Solrivex.Machines.Slots.Common;

    public class Game87MultiplierPopupView : BaseSlotPopupView<Game87MultiplierPopupController>
    {
        private readonly int _textAnimDuration;
        private readonly int _incrementDuration;
        private AbstractAction _popupAnimationAction;

        public override string PopupId => SlotPopups.Jackpot;

        public Game87MultiplierPopupView(ServiceContainer container, Node parent, Node view)
            : base(parent, view)
        {
            var gameStateMachine = container.GetService<global::ReelEngine.GameComponentsProviders.IGameStateMachineProvider>().GameStateMachine;
            // The scene nodes are looked up only when Init is entered, not in the constructor.
            gameStateMachine.Init.Entered += () => {
                this.SubscribeToSceneAnimationEvents();
                this.SubscribeToTouchEvents();
            };
        }

        protected virtual void SubscribeToSceneAnimationEvents()
        {
            // The null-conditional covers only a popup node with no state machine. If that
            // happens, or there is no "multiplier" state, the popup does not close when the
            // animation ends.
            var multiplierState = _view.FindById("popup").StateMachine?.FindStateById<BaseState>("multiplier");

            if (multiplierState != null)
            {
                multiplierState.EnterAction.Done += this.Close;
            }
        }

        protected virtual void SubscribeToTouchEvents()
        {

            _view.IsTouchable = true;
            // A rectangle from the origin to int.MaxValue on both axes makes any touch at
            // non-negative coordinates hit the view.
            _view.TouchableArea = new Rectangle(0, 0, int.MaxValue, int.MaxValue);
            _view.TouchEvent += (sender, e) =>
            {
                // Only TouchEvent instances reset the popup, and other event types passed to the
                // handler are ignored.
                if (e is TouchEvent)
                {
                    _view.FindById("popup").StateMachine.SendEvent(new ParamEvent<string>("default"));

                    // The field stays null until GetAnimationAction is first called. Ending the
                    // kept action stops any step that is still pending after the reset to
                    // "default".
                    if (this._popupAnimationAction != null)
                    {
                        this._popupAnimationAction.End();
                    }
                }
            };
        }

        public AbstractAction GetAnimationAction(double multiplier)
        {
            var texts = _view.FindAllById<BitmapTextNode>("multipler_text");
            foreach (var text in texts)
            {
                text.Text = NumberFormatter.Format(multiplier, 2);
            }

            // The action is stored before it is returned, so the touch handler can end the same
            // instance that the controller is running.
            this._popupAnimationAction = new FuncIntervalAction(() => _view.FindById("popup").StateMachine.SendEvent(new ParamEvent<string>("multiplier")), true);
            return this._popupAnimationAction;
        }

        public void ClosePopup()
        {
            // Sends the same "default" event as a touch, but does not end the stored animation
            // action.
            _view.FindById("popup").StateMachine.SendEvent(new ParamEvent<string>("default"));
        }
    }
}
