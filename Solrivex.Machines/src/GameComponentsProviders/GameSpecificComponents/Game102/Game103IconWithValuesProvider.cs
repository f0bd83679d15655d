/*
 * Marks icons from a fixed id list with an extra anticipation scene on each spin result, and
 * delays the stop state while any such mark exists. The constructor wraps the state machine's stop
 * entry action with a delay chosen lazily. CreateSystems registers portal, placement and render
 * systems next to the engine's own update slots. CreateValues rebuilds the per-position value
 * descriptions and the IsStbAvailable flag, so that flag is state shared between CreateValues and
 * the stop entry.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Utils;
using ReelEngine.GameComponents;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using ReelEngine.GameStateMachine;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Utils;
using ReelEngine.GameConfig;
using reelengine.pcl.src.GameComponentsProviders;
using MultipleNamedParamsEvent = Pulse.Events.ParamEvent<System.Collections.Generic.KeyValuePair<string, object>[]>;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game102
{
    using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
    internal class Game103IconWithValuesProvider : AbstractIconWithValuesProvider
    {
        /// <summary>
        /// Component indices looked up once by name in the constructor from the engine's entity
        /// engine.
        /// </summary>
        private readonly Index _iconValueDescriptionIndex;
        private readonly Index _iconValueSceneIndex;

        /// <summary>
        /// Anticipation settings taken from the game config provider at construction.
        /// </summary>
        protected IAnticipationConfig _anticipationConfig;
        /// <summary>
        /// True when the latest CreateValues call added at least one anticipation description; the
        /// stop entry delay reads it to choose between 650 and 0.
        /// </summary>
        public bool IsStbAvailable { get { return _isStbAvailable; } }
        protected bool _isStbAvailable = false;

//-S-[MATH]-------------------------------------
        private Dictionary<int, bool[]> reelsContainsAnticipation = new Dictionary<int, bool[]>();

        /// <summary>
        /// Icon ids that receive an anticipation overlay; CreateValues also uses each id as a key
        /// for its per-reel flag array.
        /// </summary>
        private readonly List<int> _iconIds = new List<int>()
        {
            1,
            18,
            19,
            30,
            31,
            32,
            33,
            34
        };
        public Game103IconWithValuesProvider(ServiceContainer container) : base(container)
        {

            _iconValueDescriptionIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueDescription");
            _iconValueSceneIndex = _reelsEngine.EntityEngine.GetComponentIndex("IconValueScene");
            _anticipationConfig = container.GetService<IGameConfigProvider>().GameConfig.AnticipationConfig;

            // The delay is wrapped in a LazyAction so IsStbAvailable is read each time the stop
            // state is entered rather than once here; the previous stop entry action then runs
            // after the delay.
            _gameStateMachine.Stop.EnterAction = new SequenceAction
                (
                    new LazyAction(()=>
                    {
                    // 650 when any anticipation overlay was placed, otherwise a zero-length
                    // interval so the original entry action follows at once.
                    if (IsStbAvailable)
                        return new EmptyIntervalAction(650);
                    else
                        return new EmptyIntervalAction(0);
                    }),
                    _gameStateMachine.Stop.EnterAction
                );


        }

        private bool IsWinPossible()
        {
            return true;
        }
        //-E-[MATH]-------------------------------------

        protected override void CreateSystems()
        {
            // UpdateOrder is set from the engine constants: portal and placement run one slot
            // below their constants and rendering one slot above its constant.
            var iconsWithValuesPortalSystem =
                new IconWithValuesPortalSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, _reelsEngine.InternalConfig)
                { UpdateOrder = ReelsEngineSystemUpdateOrders.PortalUpdateOrder - 1 };
            iconsWithValuesPortalSystem.Register();

            var iconsWithValuesPlacementSystem =
                new IconWithValuesPlacementSystem(_reelsEngine.EntityEngine, _reelsEngine.EntityCacheHolder, this)
                { UpdateOrder = ReelsEngineSystemUpdateOrders.PlacmentUpdateOrder - 1 };
            iconsWithValuesPlacementSystem.Register();

            // The render system gets the static and animated icon nodes, the scene cache and this
            // provider.
            _renderSystem = new Game102IconWithValuesRenderSystem(
                _reelsEngine.EntityEngine,
                _reelsEngine.EntityCacheHolder,
                _iconNodeProvider.StaticIconsNode,
                _iconNodeProvider.AnimIconsNode,
                _sceneCache,
                this
                )
            { UpdateOrder = ReelsEngineSystemUpdateOrders.RenderUpdateOrder + 1 };
            _renderSystem.Register();
        }



        protected override void CreateValues()
        {
            // Reset on every call so the flag reflects only the current result.
            _isStbAvailable = false;

            // Every listed id gets a fresh array of five false flags, indexed by reel, recording
            // whether that icon has already been marked on that reel.
            foreach (int id in _iconIds)
            {
                reelsContainsAnticipation[id] = new bool[5];
                for (int j = 0; j < 5; j++)
                    reelsContainsAnticipation[id][j] = false;
            }

            ISpinResponse currentResponse = _gameStateMachine.CurrentResponse;
            ISpinResponse previousResponse = _gameStateMachine.PreviousResponse;

            // No descriptions are added while "hot" free spins continue (event neither "started"
            // nor "added"), or when a non-"hot" free spin follows a "hot" one with event
            // "groupSwitched"; in both cases the flag stays false.
            if ((currentResponse.IsFreeSpins && currentResponse.FreeSpinsInfo.Name.Contains("hot") 
                && currentResponse.FreeSpinsInfo.Event != "started" && currentResponse.FreeSpinsInfo.Event != "added") 
                || (currentResponse.IsFreeSpins && !currentResponse.FreeSpinsInfo.Name.Contains("hot") && previousResponse.IsFreeSpins && previousResponse.FreeSpinsInfo.Name.Contains("hot")
                    && currentResponse.FreeSpinsInfo.Event == "groupSwitched"))
            {
            }
            else
            {

                List<List<int>> currentView = _gameStateMachine.CurrentResponse?.ViewReels;
                var reelsConfig = (Container.GetService<ISlotGameEngineProvider>().GameEngine as ReelsEngine).InternalConfig;
                // i walks reels and j walks rows, so a cell maps to position i + j * ReelCount;
                // with 5 reels, reel 2 row 1 gives 7.
                for (int i = 0; i < currentView.Count; i++)
                {
                    for (int j = 0; j < currentView[i].Count; j++)
                    {
                        if (_iconIds.Contains(currentView[i][j]))
                        {
                            // The first matching icon on a reel is tagged "anticipation" and sets
                            // that reel's flag; later occurrences of the same id on the same reel
                            // are tagged "anticipation2". For example, id 18 at rows 0 and 2 of
                            // reel 1 yields one of each.
                            if (!reelsContainsAnticipation[currentView[i][j]][i])
                            {
                                var position = (int)(i + j * reelsConfig.ReelCount);
                                // The scene path is built from the icon id, so 18 gives
                                // slot/icons/icon_18_stb.scene; the text stays empty and the value
                                // zero.
                                _valueDescriptions.Add(position, new IconValueDescription(string.Format("slot/icons/icon_{0}_stb.scene", currentView[i][j]),
                                                                          "",
                                                                          0.0,
                                                                          position,
                                                                          "anticipation"));

                                reelsContainsAnticipation[currentView[i][j]][i] = true;
                                _isStbAvailable = true;
                            }
                            else
                            {
                                var position = (int)(i + j * reelsConfig.ReelCount);
                                _valueDescriptions.Add(position, new IconValueDescription(string.Format("slot/icons/icon_{0}_stb.scene", currentView[i][j]),
                                                                          "",
                                                                          0.0,
                                                                          position,
                                                                          "anticipation2"));
                                _isStbAvailable = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
