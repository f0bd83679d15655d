/*
 * Keeps the slot's "fade_feature_reel" node in one of two states, "show_1" or "show_2". At
 * construction and on every bet change it sends "show_2" when the session is at max bet or above,
 * and "show_1" otherwise. When the state machine enters Stopping, a builder that runs alongside
 * any existing enter action picks the state again from the response's "HiddenPositions" group.
 */
using System.Linq;
using Solrivex.Machines.Slots.Common;
using Pulse;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Pulse.Actions;
using Pulse.Actions.Interval;
using ReelEngine.Actions.Infra;
using Pulse.Events;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game84
{
    public class Game84FeatureProvider : GameComponentProvider
    {
        protected GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly GameResourcesProvider _gameResourceProvider;
        private readonly SlotSession _slotSession;
        public Game84FeatureProvider(ServiceContainer c) : base(c)
        {
            _slotSession = c.GetService<SlotSession>();
            _gameResourceProvider = c.GetService<IGameResourcesProvider>() as GameResourcesProvider;
            _gameStateMachine = c.GetService<IGameStateMachineProvider>().GameStateMachine;
            _slotSession.BetChanged += SlotSessionOnBetChanged;
            if (_gameResourceProvider != null && _slotSession != null)
            {
                _gameResourceProvider.SlotNode.FindById("fade_feature_reel").StateMachine.SendEvent(new ParamEvent<string>(_slotSession.IsMaxBetOrGreater? "show_2":"show_1" ));
            }
            // The old enter action stays inside the ParallelAction, so it still runs. A null one
            // is replaced by a zero-length empty action. The builder is passed as a delegate, so
            // it can read the spin that is stopping.
            _gameStateMachine.Stopping.EnterAction = new ParallelAction(new LazyAction(BuildAnimationAction),_gameStateMachine.Stopping.EnterAction??new EmptyIntervalAction(0));
        }

        private void SlotSessionOnBetChanged(InternalBet internalBet)
        {
            
             _gameResourceProvider.SlotNode.FindById("fade_feature_reel").StateMachine.SendEvent(new ParamEvent<string>(_slotSession.IsMaxBetOrGreater ? "show_2" : "show_1"));
        }

       
        private AbstractAction BuildAnimationAction()
        {
            // With no such group, or no groups at all, the bet-based state stays. Two or more
            // positions give "show_2", and fewer give "show_1".
            var response = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(p => p.Type == "HiddenPositions");
            if (response != null)
            {
                _gameResourceProvider.SlotNode.FindById("fade_feature_reel").StateMachine.SendEvent(new ParamEvent<string>(response.Positions.Count>1? "show_2" : "show_1"));
            }
            return new EmptyIntervalAction(0);
        }

    }
}
