/*
 * Resets the counter of one personal jackpot when the built action runs. The provider is looked up
 * once, at construction. If no provider is registered the step does nothing. A negative index is
 * clamped to 0, so -1 resets jackpot 0.
 */
using System;
using ReelEngine.Actions.Infra;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;

namespace Solrivex.Machines.Slots.ReelsEngine.Actions.JackpotActions
{
    public class ResetJackpotIncrementAction : BuildAction
    {
        private PersonalJackpotCounterProvider _jackpotCounterProvider;
        private readonly int _jackpotIndex;

        public ResetJackpotIncrementAction(ServiceContainer container, int jackpotIndex)
        {
            _jackpotIndex = jackpotIndex;
            _jackpotCounterProvider = container.GetService<PersonalJackpotCounterProvider>();
        }

        protected override AbstractAction Build()
        {
            return new FuncIntervalAction(() =>
            {
                if (_jackpotCounterProvider != null)
                {
                    _jackpotCounterProvider.ResetJackpotValue(Math.Max(_jackpotIndex, 0));
                }
            });
        }
    }
}
