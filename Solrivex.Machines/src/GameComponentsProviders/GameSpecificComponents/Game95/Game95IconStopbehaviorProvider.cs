/*
 * Builds Game95's icon stop-behavior systems and per-spin data. CreateSystems registers portal,
 * placement and render systems next to the engine's own update orders. It also puts a delay in
 * front of the Stop state's enter action. CreateValues scans the current response's visible reels
 * for icon ids 0 and 1 and adds one stop-behavior description per occurrence. The flag that
 * CreateValues sets is what the delay reads, so the Stop state waits 650 only when the latest scan
 * added some description.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors.Systems;
using Pulse;
using Pulse.Actions;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Solrivex.Shared;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game95
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game95IconStopbehaviorProvider : AbstractIconStopbehaviorProvider
    {
        /// <summary>
        /// Anticipation settings taken from the game config in the constructor.
        /// </summary>
        protected ReelEngine.GameConfig.IAnticipationConfig _anticipationConfig;

        private readonly Index _IconStopbehaviorDescriptionIndex;
        private readonly Index _IconStopbehaviorSceneIndex;

        /// <summary>
        /// True once the latest CreateValues added at least one description; the Stop delay lambda
        /// reads it through IsStbAvailable.
        /// </summary>
        protected bool _isStbAvailable = false;
        public bool IsStbAvailable
        {
            get { return _isStbAvailable; }
        }

        /// <summary>
        /// Per icon id, five per-reel flags marking reels that already got their first
        /// "anticipation" description in the current scan.
        /// </summary>
        private Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();

        /// <summary>
        /// Icon ids that receive stop-behavior scenes; also the keys of reelsContainsAnticipation.
        /// </summary>
        private readonly List<int> _iconIds = new List<int> { 0, 1 };

        public Game95IconStopbehaviorProvider(ServiceContainer container)
            : base(container)
        {
           _IconStopbehaviorDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconStopbehaviorDescription");
           _IconStopbehaviorSceneIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconStopbehaviorScene");

           _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;
        }

        private bool IsWinPossible()
        {
            return true;
        }

        protected override void CreateSystems()
        {
            IconStopbehaviorPortalSystem portalSystem = new IconStopbehaviorPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig);
            // Portal and placement systems take the slot just before the engine's portal and
            // placement orders; the render system below takes the slot just after render.
            portalSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1;
            portalSystem.Register();


            IconStopbehaviorPlacementSystem placementSystem = new IconStopbehaviorPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this);
            placementSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1;
            placementSystem.Register();

            _renderSystem = new IconStopbehaviorRenderSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _iconNodeProvider.StaticIconsNode, _iconNodeProvider.AnimIconsNode, _sceneCache, this, null);
            _renderSystem.UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1;
            _renderSystem.Register();
            // The SequenceAction is built from the old EnterAction before the assignment, so the
            // delay runs first and the original enter steps follow. The lambda reads
            // IsStbAvailable when it runs, not when CreateSystems is called.
            this._gameStateMachine.Stop.EnterAction = new SequenceAction
            (
                new LazyAction(() =>
                {
                    if (IsStbAvailable)
                        return new EmptyIntervalAction(650);
                    return new EmptyIntervalAction(0);
                }),
                this._gameStateMachine.Stop.EnterAction
            );
        }

        protected override void CreateValues()
        {
            // Reset on every call, so a response without icons 0 or 1 leaves the Stop delay at
            // zero.
            _isStbAvailable = false;
            // set default anticipation state
            foreach (int id in _iconIds)
            {
                // All flags start false before the scan, so the first hit of each icon on each
                // reel is treated as new.
                reelsContainsAnticipation[id] = new bool[5];
                for (int i = 0; i < 5; i++)
                {
                    reelsContainsAnticipation[id][i] = false;
                }
            }
            // create symbol anticipations
            List<List<int>> reels = _gameStateMachine.CurrentResponse?.ViewReels;
            InternalReelsConfig config = (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).InternalConfig;
            for (int reel = 0; reel < reels.Count; reel++)
            {
                for (int row = 0; row < reels[reel].Count; row++)
                {
                    if (_iconIds.Contains(reels[reel][row]))
                    {
                        // The first occurrence of an icon on a reel uses the "anticipation" state;
                        // any further occurrence of that icon on the same reel uses
                        // "anticipation2".
                        if (!reelsContainsAnticipation[reels[reel][row]][reel])
                        {
                            // Positions are row-major: with ReelCount 5, reel 2 row 1 gives 2 +
                            // 1*5 = 7.
                            int position = (int)(reel + row*config.ReelCount);
                            // The scene path is built from the icon id, so icons 0 and 1 each need
                            // their own icon_{id}_stb scene.
                            _valueDescriptions.Add(position, new IconStopbehaviorDescription($"slot/icons/icon_{reels[reel][row]}_stb.scene", "", 0, position, "anticipation"));
                            
                            reelsContainsAnticipation[reels[reel][row]][reel] = true;
                            _isStbAvailable = true;
                        }
                        else
                        {
                            int position = (int)(reel + row*config.ReelCount);
                            _valueDescriptions.Add(position, new IconStopbehaviorDescription($"slot/icons/icon_{reels[reel][row]}_stb.scene", "", 0, position, "anticipation2"));
                            _isStbAvailable = true;
                        }
                    }
                }
            }
        }
    }
}
