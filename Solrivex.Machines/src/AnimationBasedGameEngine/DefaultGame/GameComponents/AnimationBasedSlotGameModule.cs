/*
 * Builds the animation-based slot module. It takes the base module's service registrations, then
 * registers its own providers for the engine, configuration, outgoing and stop actions, primary
 * actions and icon resources. Each registration is a factory that receives the service container,
 * so a provider can resolve other services; the icon resource provider does this when it fetches
 * the module's content managers by GameId.
 */
using System.Collections.Generic;
using Pulse;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponentProviders;
using Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponentProviders;
using Pulse.Content;
using reelengine.pcl.DefaultGame.GameComponents;
using reelengine.pcl.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;

namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.DefaultGame.GameComponents
{
    public class AnimationBasedSlotGameModule : BaseSlotGameModule
    {
        /// <summary>
        /// Passes everything straight to the base module; the params must be
        /// AnimationBasedGameParams.
        /// </summary>
        public AnimationBasedSlotGameModule(Game game, IHierarchicContentManager contentManager, AnimationBasedGameParams moduleParams,
            ModuleSpinConditions spinConditions, List<System.Type> requiredProviders, params ReusableComponent[] reusableComponents)
            : base(game, contentManager, moduleParams, spinConditions, requiredProviders, reusableComponents)
        {}

        protected override void InitComponentContainer()
        {
            base.InitComponentContainer();

            // The engine provider gets its animation, state and id names as literals; the values
            // containing {0} are format patterns.
            RegisterAsReusable<ISlotGameEngineProvider>(c => new AnimationBasedGameEngineProvider(c, 
                "showIcons", 
                null,
                null,
                "show", 
                "hide",
                "events",
                "post{0}",
                "idle",
                "item_{0}",
                "icon_{0}"));
            // One config provider class is registered under two interfaces, each with its own
            // factory.
            RegisterAsReusable<ISlotGameConfigProvider>(c => new AnimationBasedGameConfigProvider(c));
            RegisterAsReusable<IAnimationBasedGameConfigProvider>(c => new AnimationBasedGameConfigProvider(c));
            RegisterAsReusable<ISpinActionProvider>(c => new AnimationGameOutgoingActionProvider(c));
            RegisterAsReusable<IStopSlotActionProvider>(c => new AnimationGameStopActionProvider(c));
            RegisterAsReusable<ISlotPrimaryActionsProvider>(c => new AnimationBasedSlotModulePrimaryActionsProvider(c));
            RegisterAsReusable<IIconResourceProvider>(c => new MultiSceneIconResourceProvider(c,
                c.GetService<ISlotContentManagerProvider>().GetModuleContentManager(ModuleParams.GameId),
                c.GetService<ISlotContentManagerProvider>().GetModuleAdditionalContentManager(ModuleParams.GameId),
                3));
        }
    }
}
