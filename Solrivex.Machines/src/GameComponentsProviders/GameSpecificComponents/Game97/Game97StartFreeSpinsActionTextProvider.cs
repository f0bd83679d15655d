/*
 * Animates the free-spins counter in the start popup whenever the free-spins popup state is
 * entered. The number climbs from 1 to FreeSpinsAdded over a duration of 2000. Each step writes
 * the rounded value to every BitmapTextNode with id "freespin_action_text". The same activator is
 * reused each time and given a fresh action.
 */
using System;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game97
{
    public class Game97StartFreeSpinsActionTextProvider : StateMachineListener
    {
        private readonly ActionActivator _activator;
        private readonly Node _view;

        public Game97StartFreeSpinsActionTextProvider(ServiceContainer container) : base(container)
        {
            var startFreeSpinsPopup = container.GetService<StartFreeSpinsPopupProvider>();
            _view = startFreeSpinsPopup.View.View;
            var game = container.GetService<ISlotGame>();
            _activator = new ActionActivator(game.Game);
        }

        public override void OnBeginFreeSpinsPopupEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            // A missing FreeSpinsAdded becomes 0, so the counter then moves from 1 down to 0.
            _activator.Action = GetAnimationAction(currentResponse.FreeSpinsInfo.FreeSpinsAdded ?? 0);
            _activator.Start();
        }

        public AbstractAction GetAnimationAction(double totalFreeSpinsWin)
        {
            var action = new InterpolateIntervalAction<double>
            {
                Duration = 2000,
                StartValue = 1,
                EndValue = totalFreeSpinsWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount,
            };

            action.ValueChange += value => SetFreeSpinsCounter(Math.Round(value));

            return action;
        }

        public void SetFreeSpinsCounter(double counter)
        {
            // Nodes are found again on every update, so every node with the id in the popup view
            // at that moment is set.
            var counters = _view.FindAllById<BitmapTextNode>("freespin_action_text");
            foreach (var text in counters)
            {
                text.Text = NumberFormatter.Format(counter, 2);
            }
        }
    }
}
