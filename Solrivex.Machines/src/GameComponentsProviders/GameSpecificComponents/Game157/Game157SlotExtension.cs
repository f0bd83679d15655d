/*
 * Registers the Game157 components with the slot host: the types required at start, the factory
 * that builds each service, and one extra state-machine transition. Each ReusableComponent pairs a
 * service type with a factory that receives the shared container, and the controller and partial
 * reel feature resolve their services from that container. The added transition lets a spin go to
 * the bonus right after its short win lines end.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.API;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157.ParticalReelFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using ReelEngine.NetAPI;
using reelengine.pcl.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game157
{
    public class Game157SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;
        private readonly ExtendedSlotGameParams _slotGameParams;

        public Game157SlotExtension(IHierarchicContentManager contentManager, ExtendedSlotGameParams slotGameParams)
        {
            _slotGameParams = slotGameParams;
            _contentManager = contentManager;
        }

        /// <summary>
        /// Names the controller and the game API as the types required at start. Creating the
        /// controller runs its constructor, which subscribes to reel events.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(Game157SlotController),
                typeof(IGame157SlotAPI)
            };
        }

        /// <summary>
        /// The engine and reels-config providers registered here feed Game157PartialReelFeature.
        /// That feature casts their products with `as` to DynamicSizeMultiSceneReelsEngine and
        /// DynamicReelsConfigProvider, so a product of another type leaves its fields null.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(ITotalWinControllerProvider),
                    c => new Game157TotalWinControllerProvider(c, 0)),
                new ReusableComponent(typeof(IGame157SlotAPI), c => new Game157SlotAPI(c)),
                new ReusableComponent(typeof(IStopSlotActionProvider),
                    c => new Game157SlotStopActionWithReplacedIconsProvider(c)),
                new ReusableComponent(typeof(IGameStateMachineProvider),
                    c => new Game157ExtendedGameStateMachineProvider(c,
                        _slotGameParams.ShortWinLinesSpecificSpecGroup)),
                new ReusableComponent(typeof(SoundConfigurationProvider),
                    c => new SoundConfigurationProvider(false, false, true, false, false, false, 0, true)),
                new ReusableComponent(typeof(IBonusExternalEventAsyncProcessor),
                    c => new Game157BonusFreeSpinsPopupProcessor(c)),
                new ReusableComponent(typeof(IReelsConfigProvider), c => new Game157ReelsConfigProvider(c, 0)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    c => new Game157SingleSceneIconStopBehaviour(c)),
                new ReusableComponent(typeof(IGame157PartialReelFeature),
                    c => new Game157PartialReelFeature(c)),
                new ReusableComponent(typeof(ISlotGameEngineProvider),
                    c => new MultiSceneReelsEngineWithDynamicSizesProvider(c, true)),
                new ReusableComponent(typeof(Game157SlotController), c => new Game157SlotController(c)),
            };
        }

        /// <summary>
        /// Adds a transition from EndShortWinLines to BeginBonus. StopToBeginBonus handles it with
        /// the root state, so a bonus can start as soon as the short win lines end.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
              ExtendedGameStateMachine<ISpinResponse> stateMachine)
            {
            return new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines, stateMachine.BeginBonus,
                    (s, r) => new StopToBeginBonus<ISpinResponse>(s, stateMachine.RootState, r)),
            };
        }
    }
}
