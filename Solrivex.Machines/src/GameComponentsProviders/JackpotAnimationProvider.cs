/*
 * Base class for jackpot presentations. It appends a deferred step to both the Stop and
 * EndCollapse enter actions, after whatever they already run, and builds that step from the
 * current response. Spins with collapsing data are presented once, at the final collapse, and all
 * other spins on Stop. Subclasses only supply GetJackpotAction for the first "JackPotWin" group
 * found.
 */
using Pulse;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using Pulse.Actions.Interval;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public abstract class JackpotAnimationProvider : GameComponentProvider
    {
        public JackpotAnimationProvider(ServiceContainer container) : base(container)
        {
            var loopGameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

            {
                var onStopActionTmp = loopGameStateMachine.Stop.EnterAction;
                loopGameStateMachine.Stop.EnterAction = new SequenceAction(
                    onStopActionTmp ?? new EmptyIntervalAction(0),
                    new LazyAction(() => BuildOnStopAnimationAction(loopGameStateMachine.CurrentResponse)));
            }

            {
                var onEndCollapseActionTmp = loopGameStateMachine.EndCollapseState.EnterAction;
                loopGameStateMachine.EndCollapseState.EnterAction = new SequenceAction(
                    onEndCollapseActionTmp ?? new EmptyIntervalAction(0),
                    new LazyAction(() => BuildOnEndCollapseAnimationAction(loopGameStateMachine.CurrentResponse)));
            }
        }


        private AbstractAction BuildOnStopAnimationAction(ISpinResponse response)
        {
            if(response.AdditionalData as InternalCollapsingSpecGroup != null)
            {
                // handled in end collapse action
                return new EmptyIntervalAction(0);
            }

            return BuildAnimationAction(response);
        }

        private AbstractAction BuildOnEndCollapseAnimationAction(ISpinResponse response)
        {
            var data = response.AdditionalData as InternalCollapsingSpecGroup;

            // Only the last collapse presents the jackpot. Example: with 3 groups, counters 1 and
            // 2 yield an empty action and counter 3 builds the animation.
            if (data != null && data.CollapsingCounter == data.Groups.Count)
            {
                return BuildAnimationAction(response);
            }

            return new EmptyIntervalAction(0);
        }

        private AbstractAction BuildAnimationAction(ISpinResponse response)
        {
            // Null SpecialSymbolGroups or no "JackPotWin" group gives a zero-length action. When
            // there are several such groups, only the first is used.
            var specialGroup = response.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "JackPotWin");

            if(specialGroup != null)
            {
                return GetJackpotAction(response, specialGroup);
            }

            return new EmptyIntervalAction(0);
        }

        public abstract AbstractAction GetJackpotAction(ISpinResponse response, SpecialSymbolGroup symbol);
    }
}
