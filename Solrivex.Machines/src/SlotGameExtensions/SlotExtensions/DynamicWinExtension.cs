/*
 * Adds feature-win tracking to a slot game. GetInitialRequiredTypes asks for IFeatureWinHolder,
 * and GetExtensionComponents returns factories that build that holder and a total-win controller
 * provider from the service container. The constructor flag chooses between the collapsing and the
 * plain holder. Both holders receive the same three inputs: the spin response provider, the
 * spec-group map and the balance updater, all taken from the container.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DynamicWinComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.DynamicWin;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.SlotGameExtensions.SlotExtensions
{
    public class DynamicWinExtension : ISlotExtension
    {
        /// <summary>
        /// Fixed at construction; when true the factory builds CollapsingFeatureWinHolder,
        /// otherwise FeatureWinHolder.
        /// </summary>
        private readonly bool _searchInCollapseGroups;
        /// <summary>
        /// Spec-group name mapped to feature-win names, passed unchanged to whichever holder is
        /// built.
        /// </summary>
        private Dictionary<string, string[]> _specGroupsWithFeatureWins;
        private reelengine.pcl.src.GameComponents.IGameParams _reelsSlotGameParams;

        public DynamicWinExtension(
            reelengine.pcl.src.GameComponents.IGameParams slotGameParams,
            Dictionary<string, string[]> specGroupsWithFeatureWins,
            bool searchInCollapseGroups = false)
        {
            _reelsSlotGameParams = slotGameParams;
            _specGroupsWithFeatureWins = specGroupsWithFeatureWins;
            _searchInCollapseGroups = searchInCollapseGroups;
        }

        public Type[] GetInitialRequiredTypes()
        {
            return new Type[] { typeof(IFeatureWinHolder) };
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            return new ReusableComponent[]
            {
                new ReusableComponent(typeof(IFeatureWinHolder), (container) =>
                {
                    // The resolved response provider is cast to ISpinResponseWithUpdatersProvider;
                    // if the registered provider does not implement that interface, the cast
                    // throws InvalidCastException when the factory runs.
                    return _searchInCollapseGroups ?
                        new CollapsingFeatureWinHolder(
                            (ISpinResponseWithUpdatersProvider)container.GetService<IResponseProvider<ISpinResponse>>(),
                            _specGroupsWithFeatureWins,
                            container.GetService<IBalanceUpdater>()) :
                        new FeatureWinHolder(
                            (ISpinResponseWithUpdatersProvider)container.GetService<IResponseProvider<ISpinResponse>>(),
                            _specGroupsWithFeatureWins,
                            container.GetService<IBalanceUpdater>());
                }),
                new ReusableComponent(typeof(ITotalWinControllerProvider), (container) =>
                {
                    // Gets the whole container rather than individual services.
                    return new TotalWinControllerWithDynamicWinProvider(container);
                })
            };
        }
    }
}
