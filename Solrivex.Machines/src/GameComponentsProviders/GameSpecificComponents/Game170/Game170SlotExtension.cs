/*
 * Registers this slot's components with the engine. One list names the types that must be created
 * at start-up, including the slot controller that hooks the state machine. A second list maps each
 * service type to a factory that receives the service container. Several of these factories
 * replace default engine services (icons node, total win, engine, spin, stop, jackpot counter and
 * popup) with game-specific versions. No extra state machine transitions are added.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Respins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.JackpotPopup;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.SpinAction;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Toolbar;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170
{
    class Game170SlotExtension : ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// The content manager is kept so factories can load the "slot/machine.zip" package when
        /// they run.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;

        public Game170SlotExtension(IHierarchicContentManager contentManager)
        {
            _contentManager = contentManager;
        }

        /// <summary>
        /// The response preprocessor and icon-with-values provider come before the controller in
        /// this list, and the controller's constructor pulls its helpers from the container.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(Game170ResponsePreprocessor),
                typeof(Game170ExtendedMultiSceneIconWithValuesProvider),
                typeof(Game170SlotController),
            };
        }

        /// <summary>
        /// Each entry pairs the service type it answers for with a factory; the factories run later
        /// with the container, not when this array is built.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new[]
            {
                new ReusableComponent(typeof(IIconsNodeProvider), c => new ScissorIconsNodeProvider(c, "scaleNode")),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game170TotalWinControllerWithDynamicWinProvider(c, 0)),
                new ReusableComponent(typeof(Game170ExtendedMultiSceneIconWithValuesProvider), c => new Game170ExtendedMultiSceneIconWithValuesProvider(c)),
                new ReusableComponent(typeof(Game170ResponsePreprocessor), c => new Game170ResponsePreprocessor(c)),
                new ReusableComponent(typeof(ISlotGameEngineProvider), c => 
                    new MultiSceneReelsEngineProviderV2(c, true)),
                new ReusableComponent(typeof(Game170SlotController), c => 
                    new Game170SlotController(c, _contentManager)),
                new ReusableComponent(typeof(Game170ProgressToolbar), c => new Game170ProgressToolbar(c)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game170SingleSceneIconStopBehaviourWithFSSupportProvider(c)),
                new ReusableComponent(typeof(Game170FreeSpinWildFeature), c => new Game170FreeSpinWildFeature(c)),
                new ReusableComponent(typeof(ISpinActionProvider), c => new Game170SpinActionProvider(c)),
                new ReusableComponent(typeof(Game170RegularSpinRocketFeature), c => new Game170RegularSpinRocketFeature(c,  _contentManager.GetByPath("slot/machine.zip"))),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new Game170SlotStopActionProvider(c)),
                new ReusableComponent(typeof(PersonalJackpotCounterProvider), c => new Game170SpinningPersonalJackpotCounterProvider(c,
                    "jackpot_val_{0}", "jackpot_icon_{0}", "item_\\d+", 10000, false, new List<int>() {3, 4}, 8, true)),
                new ReusableComponent(typeof(ISelectiveJackPotPopupProvider), c => new Game170SelectiveJackPotPopupProvider(c,
                    c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"),
                    "scene_mobile.scene", true, true, 0, 2000, 15, "jackpot", false, true, new List<string>() {"JackPotWin"}))
            };
        }

        /// <summary>
        /// Returns an empty list, so the game uses the base state machine transitions; all custom
        /// behaviour is attached through the controller's state hooks.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
