/*
 * Drives the logo's scene nodes: coin nodes receive colour or reset events, the table switches
 * between its "fs" and "default" states, and bitmap text nodes show win values. _oldValue
 * remembers the last green total shown. SetWinInterpolate counts up from that total, while a
 * direct green SetTextWin or HideTable replaces it.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game117
{
    internal class Game117FreeSpinsLogoView : FreeSpinsLogoView
    {
        private ActionActivator _activator;
        private double _oldValue = 0;
        public Game117FreeSpinsLogoView(ServiceContainer container, Node parent, Node view,
            bool embededLogo) : base(container, parent, view, embededLogo)
        {
            _activator = new ActionActivator(_viewContainer.Game);
        }
        
        public void SetOneProgressStep(int step, string color)
        {
            var coins = _view.FindAllById<Node>("coin_" + step);
            foreach (var coin in coins)
            {
                coin.StateMachine.SendEvent(new ParamEvent<string>(color));
            }
        }
        
        public void ShowTable()
        {
            _view.FindById("table").StateMachine.SendEvent(new ParamEvent<string>("fs"));
        }
        
        public void HideTable()
        {
            _view.FindById("table").StateMachine.SendEvent(new ParamEvent<string>("default"));
            _oldValue = 0;
        }

        public void SetWinInterpolate(string color, double newValue, bool isNeddToAdd)
        {
            // With isNeddToAdd the new value is a delta: if _oldValue is 200 and newValue is 50,
            // the count runs from 200 to 250.
            if (isNeddToAdd)
                newValue += _oldValue;
            var intervalAction = new InterpolateIntervalAction<double>
            {
                Duration = 1500,
                StartValue = _oldValue,
                EndValue = newValue,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };
            // Passing isInterpolate as true keeps SetTextWin from stopping this animation and
            // overwriting _oldValue on each step.
            intervalAction.ValueChange += value => SetTextWin(color, Math.Round(value),true);
            // The closing step runs after the count ends, stopping the activator and storing the
            // final total as the start value for the next count.
            _activator.Action = new SequenceIntervalAction(intervalAction, new FuncIntervalAction(() =>
            {    
                _activator.Stop();      
                _oldValue = newValue;
            }));

            _activator.Start();
        }
        
        public void SetTextWin(string color, double value, bool isInterpolate = false)
        {
            // A direct green update stops any running count and becomes the new start value; other
            // colours leave both untouched.
            if (color == "green" && !isInterpolate)
            {
                _activator.Stop();
                _oldValue = value;
            }
            var textWin = _view.FindAllById<BitmapTextNode>(color);
            foreach (var goldValue in textWin)
            {
                goldValue.Text = NumberFormatter.FormatValueShort(value, 9, false);
            }
        }
        
        public void ResetProgress()
        {
            // Resets coin_1 through coin_15; ids outside that range are not touched.
            for (int i = 1; i < 16; i++)
            {
                var coins = _view.FindAllById<Node>("coin_" + i);
                foreach (var coin in coins)
                {
                    coin.StateMachine.SendEvent(new ParamEvent<string>("default"));
                }
            }
        }
    }
}
