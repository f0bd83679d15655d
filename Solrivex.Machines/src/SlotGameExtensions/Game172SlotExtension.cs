/*
 * Wires this slot's own components into the slot framework. GetExtensionComponents maps each base
 * or interface type to a factory that builds this game's version from the service container. When
 * the framework asks for such a type, for example the game state machine provider or the fake reel
 * replacer, it gets the game's subclass. GetInitialRequiredTypes names the types to create at
 * start, and each has a matching entry in that map. RegisterStateMachineExtensionTransitions adds
 * three scatter transitions to the extended state machine.
 */
using System;
using System.Collections.Generic;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game172.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using Solrivex.Machines.Slots.GameComponentsProviders;

namespace Solrivex.Machines.Slots.SlotGameExtensions
{
    /// <summary>
    /// Подключение кастомных расширений для слота
    /// </summary>
    public class Game172SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Kept for the anticipation factory, which reads "slot/additional.zip" from it each time
        /// that factory runs.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _gameParams;
        
        /// <summary>
        /// The constructor only stores dependencies; components are built later by the factories,
        /// which receive the service container as c.
        /// </summary>
        public Game172SlotExtension(
            IHierarchicContentManager contentManager, 
            ExtendedSlotGameParams slotGameParams,
            ILobbyFacade lobbyFacade)
        {
            _contentManager = contentManager;
            _gameParams = slotGameParams;
        }

        /// <summary>
        /// These types are created when the slot starts; each must also have a component registered
        /// below.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            // Entries are type keys rather than implementations; FakeReelReplacerProvider, for
            // instance, resolves to Game172FakeReplacerProvider through the factory map below.
            return new[]
            {
                typeof(Game172SlotController),
                typeof(Game172ExtendedMultiSceneIconWithValuesProvider),
                typeof(Game172ScatterGameProvider),
                typeof(FakeReelReplacerProvider)
            };
        }

        /// <summary>
        /// Each ReusableComponent pairs the type other code asks for with a lambda that builds this
        /// game's implementation from the container c. The scatter provider is built with "free" as
        /// its only free-spin type, and the game state machine provider gets null as its second
        /// argument.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // The anticipation provider stops the previous anticipation sound before a new one
            // plays. The icon stop behaviour provider gets no skipped positions and keeps single
            // spinning enabled during the stop behaviour.
            return new[]
            {
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater), 
                    (c) => new Game172BuyFeatureInfoUpdater(c)),

                new ReusableComponent(typeof(BaseSlotSoundController), 
                    c => new Game172BaseSlotSoundController(c, new List<SlotSoundConfigEntry>
                    {
                        new SlotSoundConfigEntry()
                        {
                            // Background music plays on "show", stops on "hide" and pauses on
                            // "pause".
                            SoundType = SlotSoundType.Background,
                            SoundState = SoundState.Playing,
                            Trigger = "show"
                        },
                        new SlotSoundConfigEntry()
                        {
                            SoundType = SlotSoundType.Background,
                            SoundState = SoundState.Stopped,
                            Trigger = "hide"
                        },
                        new SlotSoundConfigEntry()
                        {
                            SoundType = SlotSoundType.Background,
                            SoundState = SoundState.Paused,
                            Trigger = "pause"
                        }
                    })),

                new ReusableComponent(typeof(AnticipationAnimationProvider), 
                    c => new Game172AnticipationAnimationProvider(c, _contentManager.GetByPath("slot/additional.zip"), stopPreviousAnticipationSound: true)),
                
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), 
                    c => new Game172SingleSceneIconStopBehaviourWithFSSupportProvider(c, skipPositions: null, disableSingleSpinningDuringStb: false)),
                
                new ReusableComponent(typeof(Game172SlotController), 
                    c => new Game172SlotController(c)),
                
                new ReusableComponent(typeof(Game172ExtendedMultiSceneIconWithValuesProvider), 
                    c => new Game172ExtendedMultiSceneIconWithValuesProvider(c)),
                
                new ReusableComponent(typeof(IGameStateMachineProvider), 
                    c => new Game172ExtendedGameStateMachineProvider(c, null)),
                
                new ReusableComponent(typeof(FakeReelReplacerProvider), 
                    c => new Game172FakeReplacerProvider(c)),
                
                new ReusableComponent(typeof(Game172ScatterGameProvider), 
                    c => new Game172ScatterGameProvider(c, freeSpinTypes: new List<string> { "free" }))
            };
        }

        /// <summary>
        /// Adds the scatter transitions: from regular spins or idle into the scatter, and from the
        /// scatter into free spins.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // Each transition names a source state, a target state and a factory taking s and r
            // that builds the transition object. Both entries into the scatter, from regular spins
            // and from idle, use InitToScatter, and all three receive the machine's root state.
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(
                    stateMachine.Scatter,
                    stateMachine.FreeSpins,
                    (s, r) => new ScatterToFreeSpins<ISpinResponse>(s, stateMachine.RootState, r)),

                new StateMachineTransition<ISpinResponse>(
                    stateMachine.RegularSpins,
                    stateMachine.Scatter,
                    (s, r) => new InitToScatter<ISpinResponse>(s, stateMachine.RootState, r)),

                new StateMachineTransition<ISpinResponse>(
                    stateMachine.Idle,
                    stateMachine.Scatter,
                    (s, r) => new InitToScatter<ISpinResponse>(s, stateMachine.RootState, r)),
            };
        }
    }
}
