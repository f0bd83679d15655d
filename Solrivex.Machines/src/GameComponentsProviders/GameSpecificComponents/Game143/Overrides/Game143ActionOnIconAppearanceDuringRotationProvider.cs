/*
 * Sends per-reel win events to the reels animation node when icons appear during rotation. The
 * constructor builds one activator per reel, each wrapping an action that sends that reel's event.
 * ActionOnIconAppearance starts the reel's activator unless a skip flag is set. The flag is copied
 * from the fast-spins controller when reel 0 accelerates and again when the slot stops.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common.Footer.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.ActionOnIconAppearanceProvider;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game143.Overrides
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    /// <summary>
    /// Fires a per-reel "win_reel_N" event on the reel animation node when a filtered icon appears
    /// during rotation, and suppresses it while fast spins are on.
    /// </summary>
    public class Game143ActionOnIconAppearanceDuringRotationProvider : GameComponentProvider, IActionOnIconAppearanceDuringRotationProvider
    {
        /// <summary>
        /// Exposed through GetFilterDrawIds; ActionOnIconAppearance itself does not test drawId
        /// against it.
        /// </summary>
        private readonly IEnumerable<int> _filterDrawIds;
        private readonly Node _reelNode;
        private readonly Node _root;
        /// <summary>
        /// Resolved the first time reel 0 accelerates or the slot stops, so the controller only
        /// needs to be registered by then.
        /// </summary>
        private readonly Lazy<FastSpinsController> _fastSpinsController;
        private readonly ReelsEngine _reelEngine;

        /// <summary>
        /// Keyed by reel index, with one reusable activator per reel.
        /// </summary>
        private Dictionary<int, ActionActivator> _reelActionActivators = new Dictionary<int, ActionActivator>(); 
            
        public IEnumerable<int> GetFilterDrawIds => _filterDrawIds;

        private bool ignoreAnimation = false;
        
        public Game143ActionOnIconAppearanceDuringRotationProvider(ServiceContainer container,
            IEnumerable<int> filterDrawIds): base(container)
        {
            
            _filterDrawIds = filterDrawIds;
            _root = container.GetService<ISlotGame>().GameNode;
            // Node whose state machine is queried for win_reel states and receives the events.
            _reelNode = _root.FindById("reelsAnim");
            _fastSpinsController = new Lazy<FastSpinsController>(() => container.GetService<FastSpinsController>());
            // The as cast yields null for an engine that is not a ReelsEngine, and the
            // subscriptions in Initialize then fail.
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine;
            // Activators are created only for reels 0 to 4; ActionOnIconAppearance with any other
            // reel throws KeyNotFoundException.
            for (int i = 0; i < 5; i++)
            {
                var activator = new ActionActivator(_root.Game);
                activator.Action = GetReelAction(i);
                _reelActionActivators.Add(i, activator);
            }
        }
        
        public override void Initialize()
        {
            _reelEngine.ReelAccelerated += ReelEngineOnReelAccelerated;
            _reelEngine.SlotStoped += ReelEngineOnSlotStoped;
        }
        
        protected override void Deinitialize()
        {
            _reelEngine.ReelAccelerated -= ReelEngineOnReelAccelerated;
            _reelEngine.SlotStoped -= ReelEngineOnSlotStoped;
        }

        private void ReelEngineOnReelAccelerated(int reel)
        {
            // The fast-spin flag is sampled only when reel 0 accelerates, so it stays fixed for
            // the whole spin.
            if (reel == 0) 
                ignoreAnimation = _fastSpinsController.Value.IsFastSpinsEnable;
        }

        private void ReelEngineOnSlotStoped()
        {
            // Refreshing on stop means the flag between spins follows the current fast-spins
            // setting.
            ignoreAnimation = _fastSpinsController.Value.IsFastSpinsEnable;
        }

        protected virtual AbstractAction GetReelAction(int reel)
        {
            // For reel 2 the state id is win_reel_2.
            string state = $"win_reel_{reel}";
            // timeOut falls back to 50 when the state has no interval enter action.
            int timeOut = ((_reelNode.StateMachine.FindStateById(state)?.EnterAction as Pulse.Actions.Interval.AbstractIntervalAction)?.Duration) ?? 50;
            // The single step sends a ParamEvent carrying the state id to the reels node and
            // completes.
            return new SequenceAction(
                new FuncIntervalAction(() => _reelNode.StateMachine.SendEvent(new ParamEvent<string>(state)), true)
            );
        }

        public void ActionOnIconAppearance(int reel, int drawId)
        {
            // While the flag is set, no event is sent for any reel.
            if(ignoreAnimation)
                return;

            var actionActivator = _reelActionActivators[reel];
            // Start runs the reel's prebuilt action, and the same activator is reused for every
            // appearance on that reel.
            actionActivator?.Start();
        }
    }
}
