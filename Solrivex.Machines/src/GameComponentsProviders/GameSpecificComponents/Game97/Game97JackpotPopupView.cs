/*
 * Shows the jackpot popup on the "jackpot" node and closes it in three ways: a "back_to_game"
 * button, any touch while the state is "jackpot_1", or the end of the "jackpot_1" state's enter
 * animation. Display turns fast spins off, and Close turns them back on after resetting the node
 * to "default". The controller supplies the state name through ChangeState and the win amount
 * through SetJackpotWin.
 */
namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    using System.Threading.Tasks;
    using Solrivex.Common.Util;
    using Solrivex.Machines.Slots.Common;
    using Solrivex.Machines.Slots.Common.Footer.Controllers;
    using Pulse;
    using Pulse.Events;
    using Pulse.Fsm;
    using Pulse.Scene;
    using ReelEngine.GameStateMachine;
    using ReelEngine.GameComponentsProviders;
    using ReelEngine.NetAPI;

    /// <summary>
    /// The view class for progressive jackpot popup.
    /// </summary>
    internal class Game97JackpotPopupView : BaseSlotPopupView<Game97JackpotPopupController>
    {
        private readonly Node _jackpotNode;
        private readonly ServiceContainer _container;
        private FastSpinsController _fastSpinsController;

        /// <summary>
        /// Initializes a new instance of the <see cref="Game97JackpotPopupView"/> class.
        /// </summary>
        /// <param name="container">The container with services.</param>
        /// <param name="rootScene">The root scene.</param>
        /// <param name="popupScene">The popup scene.</param>
        public Game97JackpotPopupView(
            ServiceContainer container,
            Node rootScene,
            Node popupScene)
            : base(rootScene, popupScene)
        {
            _container = container;
            _jackpotNode = View.FindById("jackpot");

            var gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            // The "jackpot_1" auto-close hook is attached each time the game state machine enters
            // Init rather than here.
            gameStateMachine.Init.Entered += SubscribeToSceneAnimationEvents;

            var btnList = _jackpotNode.FindAllById<AbstractButtonNode>("back_to_game");
            foreach (var btn in btnList)
            {
                btn.Clicked += Close;
            }

            // The touch area spans the whole popup bounds, so a tap anywhere on it counts.
            View.TouchableArea = new Rectangle(0, 0, View.BoundingRect.Width, View.BoundingRect.Height);
            View.IsTouchable = true;
            View.TouchEvent += (sender, e) =>
            {
                if (e is TouchEvent)
                {
                    // Other states ignore taps here.
                    if (Controller.NameOfState == "jackpot_1")
                    {
                        Close();
                    }
                }
            };
        }

        private void SubscribeToSceneAnimationEvents()
        {
            // A missing state machine or state leaves the auto-close unhooked.
            var mainState = _jackpotNode.StateMachine?.FindStateById<BaseState>("jackpot_1");
            if (mainState != null)
            {
                mainState.EnterAction.Done += Close;
            }
        }

        /// <summary>
        /// Resolved from the container on first use and cached.
        /// </summary>
        private FastSpinsController FastSpinsController => _fastSpinsController ?? (_fastSpinsController = _container.GetService<FastSpinsController>());

        /// <inheritdoc />
        public override string PopupId => SlotPopups.Jackpot;

        /// <inheritdoc />
        public override Task Display()
        {
            // Fast spins are disabled before the base display starts and are re-enabled only in
            // Close.
            FastSpinsController.DisableFastSpins();

            return base.Display();
        }

        public override void Close()
        {
            base.Close();

            // Resets the jackpot node so the next ChangeState starts from "default".
            _jackpotNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
            FastSpinsController.EnableFastSpins();
        }

        /// <summary>
        /// Change state of jackpot node.
        /// </summary>
        /// <param name="nameOfState">Name of state.</param>
        public void ChangeState(string nameOfState)
        {
            _jackpotNode.StateMachine.SendEvent(new ParamEvent<string>(nameOfState));
        }

        /// <summary>
        /// On jackpot win.
        /// </summary>
        /// <param name="textNodeId">The id of node on which text is connected.</param>
        /// <param name="value">The jackpot value.</param>
        public void SetJackpotWin(string textNodeId, double value)
        {
            // Every text node with this id gets the value formatted with two decimals.
            var betDispBitmapTextList = _jackpotNode.FindAllById<BitmapTextNode>(textNodeId);
            foreach (var betDispBitmapText in betDispBitmapTextList)
            {
                betDispBitmapText.Text = NumberFormatter.Format(value, 2);
            }
        }
    }
}
