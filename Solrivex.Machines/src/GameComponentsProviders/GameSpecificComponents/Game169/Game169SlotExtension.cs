/*
 * Configures Game169 in the shared slot framework through three hooks: a list of types to create
 * at startup, a table of factories that each replace the framework's default implementation for a
 * key type, and one extra state-machine transition. The registrations depend on each other.
 * Game169MegawaysLinesSetter casts the game engine to MultiSceneReelsEngineMegaways and the
 * total-win controller to Game148TotalWinController, so those casts work only if the Megaways
 * engine provider and the Game148 total-win provider registered here supply those types. That
 * setter also looks up MegawaySizeStorage, which is both registered here and listed for startup
 * creation. Game169SingleSceneIconStopBehaviourWithFSSupportProvider is registered under the
 * SingleSceneIconStopBehaviourProvider key, so it serves anyone who asks for that base type.
 */
#region

using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game107;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game148;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;
using BaseSlotSoundController = Solrivex.Machines.Slots.Common.BaseSlotSoundController;
#endregion

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game169
{
    /// <summary>
    /// Registers Game169's components and adds a scatter-to-free-spins transition to the shared
    /// slot framework.
    /// </summary>
    public class Game169SlotExtension : ISlotGameExtension,
        ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Supplied by the caller at construction. It is readonly, so this reference cannot be
        /// replaced after the constructor finishes.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;

        /// <summary>
        /// Stored by the constructor but never read in this class.
        /// </summary>
        private List<int> _uniqueSymbols;
        /// <summary>
        /// Stored as the same dictionary object the caller passed, not a copy. Any later change the
        /// caller makes to that dictionary is visible through this field.
        /// </summary>
        private Dictionary<int, int> _anticipationMap;

        /// <summary>
        /// Performs no checks: null arguments are stored as they are and only the assignments below
        /// run.
        /// </summary>
        public Game169SlotExtension(IHierarchicContentManager contentManager, List<int> uniqueSymbols, Dictionary<int, int> anticipationMap)
        {
            _contentManager = contentManager;
            _uniqueSymbols = uniqueSymbols;
            _anticipationMap = anticipationMap;
        }

        /// <summary>
        /// Types created at startup. Game169SlotController appears here so its subscriptions are in
        /// place before the first spin.
        /// </summary>
        public Type[] GetInitialRequiredTypes() => new[]
        {
            typeof(IFreeSpinsPopupViewUpdater),
            typeof(MegawaySizeStorage),
            typeof(MegawaysPositionUpdaterComponent),
            typeof(MegawaysLinesSetter),
            typeof(Game169SlotController),
            typeof(Game169StickyWildProvider),
            typeof(Game169RandomWildProvider),
            typeof(ScatterGameProvider)
        };

        /// <summary>
        /// Each entry replaces the framework's default for the given type with the Game169
        /// implementation or configuration.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // A new array is built on each call, and no component is constructed here. Each
            // factory is a lambda over the container and runs only when it is invoked. In the
            // WinLineActionProvider entry, substituteAnimatedIcons covers five blocks of twelve
            // ids (16–27, 31–42, 46–57, 61–72 and 76–87). Each block maps in order onto 1 to 12,
            // so 33 gives 3 and 87 gives 12. Ids between the blocks, such as 28 to 30, have no
            // entry.
            return new ReusableComponent[]
            {
                new ReusableComponent (typeof (MegawaySizeStorage), container => new MegawaySizeStorage(container)),
                new ReusableComponent(typeof(BaseSlotSoundController),
                    c => new Game169BaseSlotSoundController(c, new List<SlotSoundConfigEntry>
                    {
                        new SlotSoundConfigEntry()
                        {
                            // Background music plays on "show", stops on "hide" and pauses on
                            // "pause".
                            SoundType = SlotSoundType.Background, SoundState = SoundState.Playing, Trigger = "show"
                        },
                        new SlotSoundConfigEntry()
                        {
                            SoundType = SlotSoundType.Background, SoundState = SoundState.Stopped, Trigger = "hide"
                        },
                        new SlotSoundConfigEntry()
                        {
                            SoundType = SlotSoundType.Background, SoundState = SoundState.Paused, Trigger = "pause"
                        }
                    })),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game169SingleSceneIconStopBehaviourWithFSSupportProvider(c)),
                new ReusableComponent(typeof(Game169RandomWildProvider),
                    c => new Game169RandomWildProvider(c)),
                new ReusableComponent(typeof(Game169StickyWildProvider),
                    c => new Game169StickyWildProvider(c)),
                new ReusableComponent(typeof(ScatterGameProvider),
                    c => new Game107ScatterGameProvider(c, null, new List<string>() { "icons_holder" }, null, "scatter", true, true, null)),
                new ReusableComponent(typeof(ITotalWinControllerProvider),
                    c => new Game148TotalWinControllerProvider(c, 0)),
                new ReusableComponent(typeof(FakeReelReplacerProvider),
                    c => new Game169FakeReelReplacerProvider(c)),
                new ReusableComponent(typeof(ISlotGameEngineProvider),
                    c => new MultiSceneReelsEngineProviderMegaways(c, true)),
                new ReusableComponent(typeof(IReelsConfigProvider),
                    c => new Game159MegawaysReelsConfigProvider(c)),
                new ReusableComponent(typeof(MegawaysLinesSetter),
                    c => new Game169MegawaysLinesSetter(c)),
                new ReusableComponent(typeof(MegawaysPositionUpdaterComponent),
                    c => new MegawaysPositionUpdaterComponent(c,  new List<string>() {"StikyMovingWildMarker"})),
                new ReusableComponent(typeof(IDelayedActionHolder),
                    c => new DelayedActionsHolder(c, false, true,
                        true)),
                new ReusableComponent(typeof(Game169SlotController), c => new Game169SlotController(c)),
                new ReusableComponent(typeof(GameConfigController),
                    c => new Game169ExtendableGameConfigController(c, false)),
                new ReusableComponent(typeof(IWinLineActionProvider), c =>
                    new WinLineActionProvider(c,
                        substituteAnimatedIcons: new Dictionary<int, int>
                        {
                            { 16, 1 },
                            { 17, 2 },
                            { 18, 3 },
                            { 19, 4 },
                            { 20, 5 },
                            { 21, 6 },
                            { 22, 7 },
                            { 23, 8 },
                            { 24, 9 },
                            { 25, 10 },
                            { 26, 11 },
                            { 27, 12 },
                            { 31, 1 },
                            { 32, 2 },
                            { 33, 3 },
                            { 34, 4 },
                            { 35, 5 },
                            { 36, 6 },
                            { 37, 7 },
                            { 38, 8 },
                            { 39, 9 },
                            { 40, 10 },
                            { 41, 11 },
                            { 42, 12 },
                            { 46, 1 },
                            { 47, 2 },
                            { 48, 3 },
                            { 49, 4 },
                            { 50, 5 },
                            { 51, 6 },
                            { 52, 7 },
                            { 53, 8 },
                            { 54, 9 },
                            { 55, 10 },
                            { 56, 11 },
                            { 57, 12 },
                            { 61, 1 },
                            { 62, 2 },
                            { 63, 3 },
                            { 64, 4 },
                            { 65, 5 },
                            { 66, 6 },
                            { 67, 7 },
                            { 68, 8 },
                            { 69, 9 },
                            { 70, 10 },
                            { 71, 11 },
                            { 72, 12 },
                            { 76, 1 },
                            { 77, 2 },
                            { 78, 3 },
                            { 79, 4 },
                            { 80, 5 },
                            { 81, 6 },
                            { 82, 7 },
                            { 83, 8 },
                            { 84, 9 },
                            { 85, 10 },
                            { 86, 11 },
                            { 87, 12 }
                        }))
            };
        }


        /// <summary>
        /// Adds one transition from EndScatter to FreeSpins that begins the custom free-spin
        /// sequence from the root state.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // Returns a new one-item list on each call. The third argument is a factory. Each call
            // to it builds a ScatterToBeginCustomFreeSpins from the two values it receives plus
            // stateMachine.RootState. The lambda captures that root state from the parameter, so
            // the transition is tied to the state machine this method was given.
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.EndScatter,
                    stateMachine.FreeSpins,
                    (s, r) => new ScatterToBeginCustomFreeSpins<ISpinResponse>(s, stateMachine.RootState, r))
            };
        }
    }
}
