/*
 * Adds a random-wild step to each spin through the game state machine. When
 * WaitAccelerationComplete is entered, after its existing action, the random-wild provider builds
 * an action from infos read from the current response. When Accelerate is entered, the provider
 * removes wilds before the existing action runs. GetRandomWildInfos pairs each "WildFeat" group
 * with the "Multiplier" group at the same first position and maps its symbol id through
 * _stickyMap.
 */
#region
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148;
using ReelEngine.GameComponents;
using Pulse;
using Pulse.Actions;
using Pulse.Fsm;
using ReelEngine.Actions.Infra;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
#endregion


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
    /// <summary>
    /// Adds the random wild feature to the game state machine.
    /// </summary>
    public class Game169SlotController : Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.ExtendedSlotGameComponentProvider
    {
        /// <summary>
        /// Provider engine.
        /// </summary>
        private readonly MultiSceneReelsEngineMegaways _reelEngine;
        private Game169RandomWildProvider _randomWildProvider;
        
        /// <summary>
        /// Maps a WildFeat group's SymbolId to the symbol id stored in its info; a SymbolId that is
        /// not a key throws KeyNotFoundException.
        /// </summary>
        private Dictionary<int, int> _stickyMap = new Dictionary<int, int>()
        {
            { 2, 13 },
            { 12, 14 },
            { 16, 27 },
            { 26, 28 },
            { 30, 41 },
            { 40, 42 },
            { 44, 55 },
            { 54, 56 },
            { 58, 69 },
            { 68, 70 },
            { 72, 83 },
            { 82, 84 }
        };

        /// <summary>
        /// Initializes a new instance of the <see cref="Game169SlotController"/> class.
        /// </summary>
        /// <param name="container">Service container.</param>
        public Game169SlotController(ServiceContainer container) : base(container)
        {
            _reelEngine =
                container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngineMegaways;
            _randomWildProvider = container.GetService<Game169RandomWildProvider>();
            InitSubscriptions();
        }

        protected void InitSubscriptions()
        {
            // The lambda reads CurrentResponse, so it is handed to LazyAction instead of being
            // evaluated while the subscription is built.
            _gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(_gameStateMachine.WaitAccelerationComplete.EnterAction, new  LazyAction(() => _randomWildProvider.BuildRandomWildAction(GetRandomWildInfos())));
            // RemoveWilds is placed ahead of the existing Accelerate action, so the previous
            // spin's wilds are cleared as the new spin starts.
            _gameStateMachine.Accelerate.EnterAction = new SequenceAction(
                new LazyAction(() => _randomWildProvider.RemoveWilds()),
                _gameStateMachine.Accelerate.EnterAction);
        }

        private List<Game169RandomWildInfos> GetRandomWildInfos()
        {
            var currentResponse = _gameStateMachine.CurrentResponse;
            // This returns null, not an empty list, when the response has no WildFeat group.
            if(currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "WildFeat")) return null;
            IEnumerable<SpecialSymbolGroup> specialSymbolGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "WildFeat");
            var result = new List<Game169RandomWildInfos>();
            var multiplierGroups = currentResponse.SpecialSymbolGroups.Where(g => g.Type == "Multiplier");
            foreach (SpecialSymbolGroup group in specialSymbolGroups)
            {
                // Each WildFeat group needs a Multiplier group at the same FirstPosition whose
                // TotalJackPotWin has a value. For example, a WildFeat group with SymbolId 2 at
                // position 7, paired with a multiplier of 3, yields the info (13, 7, 3).
                var multiplier = multiplierGroups.FirstOrDefault(g => g.FirstPosition == group.FirstPosition).TotalJackPotWin.Value;
                var infos = new Game169RandomWildInfos(_stickyMap[group.SymbolId.Value], group.FirstPosition, multiplier);
                result.Add(infos);
            }
            return result;
        }
    }
    
    /// <summary>
    /// Holds the mapped symbol id, its position and its multiplier for one random wild passed to
    /// BuildRandomWildAction.
    /// </summary>
    public class Game169RandomWildInfos
    {
        public int SymbolId;
        public int Position;
        public double Multiplier;
        
        public Game169RandomWildInfos(int symbolId, int position, double multiplier)
        {
            SymbolId = symbolId;
            Position = position;
            Multiplier = multiplier;
        }
    }
}
