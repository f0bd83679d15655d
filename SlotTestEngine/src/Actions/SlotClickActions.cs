using System;
using System.Linq;
using Pulse;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;

namespace SlotTestEngine.Actions
{
    /// <summary>
    /// Presses the buttons of the running slot by their node ids, the way a player would, and
    /// reads their states. The buttons are looked up under the game node of the slot whose service
    /// container is passed in.
    /// </summary>
    public class SlotClickActions
    {
        /// <summary>
        /// State reported for a button that is not on the screen: it cannot be pressed.
        /// </summary>
        public const string MissingButtonState = "dis";

        private const string AutoSpinButtonId = "AutoSpinBtnUnlim";

        /// <summary>
        /// Clicks the button with the given id on the game thread; nothing happens when the slot
        /// shows no such button.
        /// </summary>
        public void ClickButton(ServiceContainer container, string buttonId)
        {
            var button = GetButtonNode(container, buttonId);
            if (button != null)
            {
                Click(container, button);
            }
        }

        /// <summary>
        /// Clicks the button of a button set: the template is the set's format, for example
        /// "[btn{0}]" or "[card{0},flip{0}]", and the index picks the button within the set. The
        /// first name of the template that the screen shows is clicked.
        /// </summary>
        public void ClickButton(ServiceContainer container, string buttonTemplate, int index)
        {
            var names = buttonTemplate
                .Split(new[] { '[', ']', ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(name => string.Format(name.Trim(), index));

            foreach (var name in names)
            {
                var button = GetButtonNode(container, name);
                if (button != null)
                {
                    Click(container, button);
                    return;
                }
            }
        }

        /// <summary>
        /// Starts unlimited auto-spins from the auto-spin panel.
        /// </summary>
        public void ClickAutoSpin(ServiceContainer container)
        {
            ClickButton(container, AutoSpinButtonId);
        }

        /// <summary>
        /// Clicks the button and then reads its state, see GetButtonState.
        /// </summary>
        public string ClickButtonGetState(ServiceContainer container, string buttonId)
        {
            ClickButton(container, buttonId);
            return GetButtonState(container, buttonId);
        }

        /// <summary>
        /// The id of the innermost active state of the button's state machine, for example "up3"
        /// for an enabled play button; "dis" when the screen shows no such button, and an empty
        /// string when the button has no state machine.
        /// </summary>
        public string GetButtonState(ServiceContainer container, string buttonId)
        {
            var button = GetButtonNode(container, buttonId);
            if (button == null)
            {
                return MissingButtonState;
            }

            AbstractState state = button.StateMachine;
            var baseState = state as BaseState;
            while (baseState != null)
            {
                var active = baseState.GetActiveStates();
                if (active == null || active.Count == 0)
                {
                    break;
                }

                state = active[0];
                baseState = state as BaseState;
            }

            return state == null ? string.Empty : state.Id ?? string.Empty;
        }

        /// <summary>
        /// The button with the given id under the slot's game node, or null when there is none.
        /// </summary>
        public AbstractButtonNode GetButtonNode(ServiceContainer container, string buttonId)
        {
            var slotGame = container.GetService<ISlotGame>();
            if (slotGame == null || slotGame.GameNode == null)
            {
                return null;
            }

            return slotGame.GameNode.FindById<AbstractButtonNode>(buttonId);
        }

        private static void Click(ServiceContainer container, AbstractButtonNode button)
        {
            var game = container.GetService<ISlotGame>().Game;
            game.Marshal(button.DoClick);
        }
    }
}
