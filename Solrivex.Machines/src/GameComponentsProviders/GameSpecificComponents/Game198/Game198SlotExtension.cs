/*
 * Registers game 198's components with the slot framework. GetInitialRequiredTypes names six
 * types, and each of them also has a factory in GetExtensionComponents. The factories bind
 * framework interfaces or shared base types to game-specific or shared implementations, and each
 * one receives the service container c. The content manager and slot params captured by the
 * constructor are read only when a factory lambda runs. The state machine hook adds no
 * transitions.
 */
using System;
using System.Collections.Generic;

using Pulse;
using Pulse.Content;

using reelengine.pcl.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

using Solrivex.Common.Util;

using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.SlotGameExtensions;

using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game94;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game178;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game180.EngineComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game182;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game184.Respins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198.DynamicWin;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198.Respins;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    public class Game198SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        #region Private fields

        private readonly ExtendedSlotGameParams _slotParams;
        private readonly IHierarchicContentManager _contentManager;
        private readonly ILobbyFacade _lobbyFacade;

        #endregion

        #region CTOR

        /// <summary>
        /// Only stores the dependencies. _contentManager and _slotParams are dereferenced inside
        /// the factory lambdas, so the values they yield are those current when each component is
        /// built, not when the extension is constructed.
        /// </summary>
        public Game198SlotExtension(IHierarchicContentManager contentManager, ILobbyFacade lobbyFacade, ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
            _contentManager = contentManager;
            _lobbyFacade = lobbyFacade;
        }

        #endregion

        #region ISlotGameExtention implementation

        /// <summary>
        /// Every type listed here has a matching ReusableComponent entry in GetExtensionComponents,
        /// so each one can be built from the registrations of this extension.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof (Game198SlotController),
                typeof (ScatterGameProvider),
                typeof (Game198WildFeatureProvider),
                typeof (Game198CollectFeature),
                typeof(FollowIconsTargetResetProvider),
                typeof(Game184RespinCounterController),
            };
        }

        /// <summary>
        /// Each entry pairs a lookup type with a factory taking the container. Some keys are
        /// concrete base classes rather than interfaces: RespinResetIndexesProvider,
        /// SingleSceneIconStopBehaviourProvider, AnticipationAnimationProvider and
        /// MultiSceneIconWithValuesProvider. A request for any of these yields the game 198 or
        /// follow-entities subclass instead.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // The stop action provider is built with useSounds and stopReelsSoundImmediately both
            // true. The anticipation provider fetches "slot/additional.zip" from the content
            // manager each time its factory runs. The icon stop behaviour and anticipation
            // providers take DisableScissorDuringSTB and AnticipationMap from the slot params.
            return new[]
            {
                new ReusableComponent(typeof(IRespinCounter), c => new Game198RespinCounter(c)),
                new ReusableComponent(typeof(Game184RespinCounterController), c => new Game184RespinCounterController(c, 1500, true)),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new Game198StopSlotActionProvider(c, true, true)),
                new ReusableComponent(typeof(ISpinActionProvider), c => new Game198SpinActionProvider(c, true)),
                new ReusableComponent(typeof (Game198WildFeatureProvider), c => new Game198WildFeatureProvider(c)),
                new ReusableComponent(typeof (Game198SlotController), c => new Game198SlotController(c)),
                new ReusableComponent(typeof(ISlotGameEngineProvider), c => new ReelEngineWithFollowEntitiesProvider(c, true)),
                new ReusableComponent(typeof(RespinResetIndexesProvider), c => new RespinResetIndexesProviderWithFollowEntitiesSupport(c, true, true)),
                new ReusableComponent(typeof(FollowIconsTargetResetProvider), c => new FollowIconsTargetResetProvider(c)),
                new ReusableComponent(typeof(Game198CollectFeature), c => new Game198CollectFeature(c)),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game198TotalWinControllerWithDynamicWinProvider(c, 0)),
                new ReusableComponent(typeof(ITotalWinHolderProvider), c => new TotalWinHolderProvider(c)),
                new ReusableComponent(typeof(IRespinIconsReplacer), c => new Game198IconsReplacer(c)),
                new ReusableComponent(typeof(IExtendedStartFreeSpinsPopupMachineListenerFactory), c => new ExtendedStartFreeSpinsPopupMachineListenerWithExceptMarkerFactory(c, "FromScatter")),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game198SingleSceneIconStopBehaviourProvider(c, null, _slotParams.DisableScissorDuringSTB)),
                new ReusableComponent(typeof(IIconValuesSystems), c => new Game198MultiSceneIconWithValuesSystems(c)),
                new ReusableComponent(typeof(ScatterGameProvider), c => new ScatterGameProvider(c, scatterContentManagerId: "slot")),
                new ReusableComponent(typeof (AnticipationAnimationProvider),
                    c => new Game198NoStbAnticipationProviderWithFSSupport(c, _contentManager.GetByPath("slot/additional.zip"), true, true, false, _slotParams.AnticipationMap)),
                new ReusableComponent(typeof(MultiSceneIconWithValuesProvider), c => new Game198ExtendedMultiSceneIconWithValuesProvider(c)),
            };
        }

        /// <summary>
        /// Returns a new empty list on every call, so the game keeps the base state machine flow
        /// unchanged. Callers can add to the returned list without touching shared state.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }

        #endregion

    }
}
