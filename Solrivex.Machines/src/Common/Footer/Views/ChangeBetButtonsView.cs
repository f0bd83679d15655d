/*
 * Connects every bet-down and bet-up button in the footer to the ChangeBetButtonsController. Taps
 * call the controller's decrease or increase method. Long touches first cancel the current touch
 * on the platform touch panel and then call the matching long-touch method. Enable and disable
 * send a state event to all buttons in a group and set their touchability together, and the
 * increase group has an _extra variant of its states for the extreme bet. A layout may hold
 * several buttons with one id or none, so each group is a list, and a null or empty list is
 * skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Pulse;
using Pulse.Events;
using Pulse.Input;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.Common.Footer.Views
{
    internal class ChangeBetButtonsView : BaseSlotView<ChangeBetButtonsController>
    {
        private readonly List<ButtonNode> _decreaseButtons;
        private readonly List<ButtonNode> _increaseButtons;

        public ChangeBetButtonsView(Node parent) : base(parent)
        {
            _decreaseButtons = parent.FindAllById<ButtonNode>("ValueBetDown");
            _increaseButtons = parent.FindAllById<ButtonNode>("ValueBetUp");
            if (_decreaseButtons != null && _decreaseButtons.Any())
            {
                // Each lambda reads Controller when the tap happens rather than at construction,
                // so the controller only has to be attached before the first tap.
                _decreaseButtons.ForEach(b => b.Clicked += () => Controller.DecreaseButtonClicked());
                _decreaseButtons.ForEach(b => b.LongTouched += OnDecreaseBetLongTouched);
            }

            if (_increaseButtons != null && _increaseButtons.Any())
            {
                _increaseButtons.ForEach(b => b.Clicked += () => Controller.IncreaseButtonClicked());
                _increaseButtons.ForEach(b => b.LongTouched += OnIncreaseBetLongTouched);
            }
        }

        public void EnableIncreaseButton(bool isXtremeBet)
        {
            // For example, isXtremeBet true gives the event "up_extra" and false gives "up";
            // DisableIncreaseButton builds "dis_extra" or "dis" the same way.
            var stateName = "up" + (isXtremeBet ? "_extra" : "");
            if (_increaseButtons != null && _increaseButtons.Any())  
            {
                _increaseButtons.ForEach(b =>
                {
                    b.StateMachine.SendEvent(new ParamEvent<string>(stateName));
                    b.IsTouchable = true;
                });
            }
        }

        public void EnableDecreaseButton(bool maxBet)
        {
            var stateName = "up";
            if (_decreaseButtons != null && _decreaseButtons.Any())  
            {
                _decreaseButtons.ForEach(b =>
                {
                    b.StateMachine.SendEvent(new ParamEvent<string>(stateName));
                    b.IsTouchable = true;
                });
            }
        }

        public void DisableIncreaseButton(bool isXtremeBet)
        {
            var stateName = "dis" + (isXtremeBet ? "_extra" : "");
            if (_increaseButtons != null && _increaseButtons.Any())  
            {
                _increaseButtons.ForEach(b =>
                {
                    b.StateMachine.SendEvent(new ParamEvent<string>(stateName));
                    b.IsTouchable = false;
                });
            }
        }

        public void DisableDecreaseButton(bool extraBet = false)
        {
            var stateName = "dis";
            if (_decreaseButtons != null && _decreaseButtons.Any())  
            {
                _decreaseButtons.ForEach(b =>
                {
                    b.StateMachine.SendEvent(new ParamEvent<string>(stateName));
                    b.IsTouchable = false;
                });
            }
        }

        private void OnDecreaseBetLongTouched()
        {
            // The touch is cancelled on the touch panel first, ending the press, and only then
            // does the controller handle the long touch.
            DoCancelTouchEvent();
            Controller.DecreaseButtonLongTouched();
        }

        private void OnIncreaseBetLongTouched()
        {
            DoCancelTouchEvent();
            Controller.IncreaseButtonLongTouched();
        }

        private void DoCancelTouchEvent()
        {
            // The touch panel is reached through the view container's game, so this needs the view
            // attached to a container whose game is set.
            _viewContainer.Game.Platform.TouchPanel.DoCancel(new Touch(Point.Zero, 0));
        }
    }
}
