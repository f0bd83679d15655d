/*
 * When the end-of-free-spins popup opens after a free respin round, animates the popup's total win
 * text counting up from zero to the round's total win. The constructor keeps the popup's view node
 * and creates an action activator on the slot game. OnEndFreeSpinsPopupEntered builds the
 * interpolation through GetAnimationAction and starts it. Each interpolated value is then passed
 * to SetFreeSpinsCounter, which writes it into every total win text node.
 */
using Solrivex.Machines.Slots.Common;
using System;
using Pulse;
using Pulse.Actions.Interval;
using ReelEngine.NetAPI;
using Pulse.Actions;
using System.Collections.Generic;
using Pulse.Scene;
using Solrivex.Common.Util;
using Pulse.Entities;
using ReelEngine.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Network;
using Autofac;
using Solrivex.BaseViews;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game99 {
    public class Game99EndRespinAccumulationActionProvider : StateMachineListener {
        private readonly ActionActivator _activator;

        private readonly Node _view;

        public Game99EndRespinAccumulationActionProvider(ServiceContainer container) : base(container) {
            EndFreeSpinsPopupProvider endFreeSpinsPopupProvider = container.GetService<EndFreeSpinsPopupProvider>();
            _view = endFreeSpinsPopupProvider.View.View;

            var slotGame = container.GetService<reelengine.pcl.ISlotGame>();
            _activator = new ActionActivator(slotGame.Game);
        }

        public override void OnEndFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse) {
            // Other free-spin modes, and responses without free-spin info, leave the popup text
            // untouched.
            if(currentResponse.FreeSpinsInfo != null && currentResponse.FreeSpinsInfo.Name == Game99Constants.FreeRespinName) {
                _activator.Action = GetAnimationAction(currentResponse.FreeSpinsInfo.TotalWin.Value);
                _activator.Start();
            }
        }

        public AbstractAction GetAnimationAction(double totalFreeSpinsWin) {
            // The interpolation is linear: with a total win of 300 and an amount of 0.5, the
            // counter shows 0 + (300 - 0) * 0.5 = 150.
            var interpolateAction = new InterpolateIntervalAction<double>() {
                Duration = Game99Constants.InterpolateTextActionDuration,
                StartValue = Game99Constants.StartValue,
                EndValue = totalFreeSpinsWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            // Rounded to whole numbers so the counter does not show fractional steps while
            // climbing; the end value is shown unrounded.
            interpolateAction.ValueChange += (value) => SetFreeSpinsCounter(value == totalFreeSpinsWin ? value : Math.Round(value));

            return interpolateAction;
        }

        public void SetFreeSpinsCounter(double counter) {
            // The nodes are looked up again on every call, and every node with this id in the
            // popup view receives the same value.
            List<BitmapTextNode> totalWinText = _view.FindAllById<BitmapTextNode>(Game99Constants.TotalWinText);

            foreach(var text in totalWinText) {
                text.Text = NumberFormatter.Format(counter, 2);
            }
        }
    }
}
