/*
 * Configures a collapsing free-fall slot game and drives its free-spins popup from spin responses.
 * GetInitialRequiredTypes names the component types the game needs, and GetExtensionComponents
 * pairs service types with factory lambdas that build their implementations. The slot parameters
 * given to the constructor reach the reels config provider and both network response providers.
 * UpdateFreeSpinsPopups is passed as the callback of the free-spins popup view updater and sets
 * the multiplier and fly animation states. No extra state machine transitions are registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.BaseViews;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.FreeFallReelsEngine;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.CollapseGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeFallGameComponentProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game162;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Solrivex.Network.Api.Slots.Dto;
using MetroLog;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game171
{
    /// <summary>
    /// Implements both the plain slot extension and the state-machine-aware extension interface,
    /// with ISpinResponse as the state machine's data type.
    /// </summary>
    public class Game171SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Captured by the factory lambdas rather than copied at registration, so its value is read
        /// whenever a factory runs.
        /// </summary>
        private ExtendedSlotGameParams _slotParams;
        private Game171ProgressController _progressController;

        public Game171SlotExtension(ExtendedSlotGameParams slotParams)
        {
            _slotParams = slotParams;
        }

        /// <summary>
        /// Builds a new array on each call, mixing interface types such as
        /// IFreeSpinsPopupViewUpdater with concrete controller and provider types.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new []
            {
                typeof(Game171BuyFeatureInfoUpdater),
                typeof(IFreeSpinsPopupViewUpdater), 
                typeof(CollapseAnimationProviderV2),
                typeof(Game162PayItemController),
                typeof(Game171SlotController),
                typeof(Game171ProgressController),
                typeof(Game171RandomWildProvider),
                typeof(Game171MultiplierController),
                typeof(FreeSpinsLogoProvider),
                typeof(StartFreeSpinsPopupProvider),
                typeof(EndFreeSpinsPopupProvider),
                typeof(FreeSpinsCompletionPopupProvider),
                typeof(ElementsStateController),
                typeof(Solrivex.Machines.Slots.GameComponentsProviders.EpicWin.EpicWinPopupProvider),
                typeof(RandomInitialReelsProvider),
                typeof(GameComponentsProviders.IconWithValues.MultiSceneIconWithValuesProvider)
            };
        }

        /// <summary>
        /// Each entry maps a service type to a lambda that receives c and builds the
        /// implementation, usually passing c on. Several factories resolve further services from c
        /// through GetService, such as the slots API service and the content manager provider. The
        /// literal constructor arguments are passed through unchanged.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            return new []
            {
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater), c => new Game171BuyFeatureInfoUpdater(c)),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game171TotalWinControllerWithDynamicWinProvider(c, 0)),
                new ReusableComponent(typeof(CollapseAnimationProviderV2), c => new CollapseAnimationProviderV2(c, true, true, true)),
                new ReusableComponent(typeof(IInitialReelsProvider), c => new ExtendedInitialResponseReelsProvider(c)),
                new ReusableComponent(typeof(ISlotGameEngineProvider), c => new FreeFallReelEngineV2Provider(c, true)),
                new ReusableComponent(typeof(Game162PayItemController), c => new Game162PayItemController(c, 100)),
                new ReusableComponent(typeof(Game171ProgressController), c => new Game171ProgressController(c)),
                new ReusableComponent(typeof(Game171SlotController), c => new Game171SlotController(c)),
                new ReusableComponent(typeof(Game171RandomWildProvider), c => new Game171RandomWildProvider(c)),
                new ReusableComponent(typeof(Game171MultiplierController), c => new Game171MultiplierController(c)),
                new ReusableComponent(typeof(IFallDelayLogicProvider), c => new Game162FallDelayLogicProvider(c)),
                new ReusableComponent(typeof(IReelsConfigProvider), c => new FreeFallReelsConfigProviderWithOffset(c, _slotParams)),
                new ReusableComponent(typeof(IResponseProvider<ISpinResponse>), c => new ReelNetApi.SpinResponseProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(c, _slotParams, c.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(IGameConfigProvider), c => new CollapsingGameConfigProvider(c, c.GetService<ISlotContentManagerProvider>())),
                new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>), c => new ReelNetApi.StartGameResponseProvider<CollapsingSpecGroupDTO, InternalCollapsingSpecGroup>(c, _slotParams, c.GetService<ISlotsApiService>())),
                new ReusableComponent(typeof(ISpinActionProvider), c => new FreeFallSpinActionProviderV2(c)),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new FreeFallStopSlotActionProviderV2(c)),
                new ReusableComponent(typeof(IIconsSoundModelProvider), c => new FreeFallIconsSoundModelProvider(c)),
                new ReusableComponent(typeof(SoundConfigurationProvider), c => new SoundConfigurationProvider(true, false, true, true, true, false, 0, true)),
                new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater), c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups)),
                new ReusableComponent(typeof(ReelNetApi.ResponseConverterProvider), c => new CollapseResponseConverterProvider(c))
            };
        }
        /// <summary>
        /// Receives the popup root node and the current spin response, and switches the fs_count
        /// and fs_fly child nodes to named states. fs_count is set in every branch and fs_fly only
        /// for an added free-spins event outside a rebuy.
        /// </summary>
        private void UpdateFreeSpinsPopups(Node freeSpinsNode, ISpinResponse spinResponse)
        {
            // Initializes the node only if needed, so the FindById lookups below run against an
            // initialized tree.
            if (!freeSpinsNode.IsInitialized)
            {
                freeSpinsNode.Initialize();
            }
            // FindById may yield null here, which is why every fs_count state switch below uses
            // the null-conditional call.
            var fsCount = freeSpinsNode.FindById("fs_count");
            var fsFly = freeSpinsNode.FindById("fs_fly");
            // A null SpecialSymbolGroups counts as no rebuy. A group typed "RebuyEnteredGroup"
            // selects the else branch further down, which sets only the multiplier state.
            var isEnteredRebuy = (spinResponse.SpecialSymbolGroups != null) && spinResponse.SpecialSymbolGroups.Any(g => g.Type == "RebuyEnteredGroup");
            if (!isEnteredRebuy)
            {
                // When AdditionalData carries collapsing groups, the multiplier is looked up in
                // the last collapse group first, then on the response itself.
                if (spinResponse.AdditionalData is InternalCollapsingSpecGroup freeResponse)
                {
                    // Checks the list is non-empty before calling Last, and checks the groups are
                    // not null before Any.
                    if (freeResponse.Groups.Any() && (freeResponse.Groups.Last().SpecialSymbolGroups != null) && freeResponse.Groups.Last().SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
                    {
                        // The string form of TotalJackPotWin.Value becomes the state name, so a
                        // multiplier of 3 switches fs_count to state "3".
                        var mul = freeResponse.Groups.Last().SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").TotalJackPotWin.Value;
                        fsCount?.StateMachine.SwitchToState(mul.ToString());
                    }
                    else if((spinResponse.SpecialSymbolGroups != null) && spinResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
                    {
                        var mul = spinResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").TotalJackPotWin.Value;
                        fsCount?.StateMachine.SwitchToState(mul.ToString());
                    }
                    else
                    {
                        // With no Multiplier group anywhere, the counter shows state "1".
                        fsCount?.StateMachine.SwitchToState("1");
                    }
                }
                else
                {
                    // Without collapsing data, only the response's own special groups are checked
                    // for a multiplier.
                    if (( spinResponse.SpecialSymbolGroups != null) && spinResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
                    {
                        var mul = spinResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").TotalJackPotWin.Value;
                        fsCount?.StateMachine.SwitchToState(mul.ToString());
                    }
                    else
                    {
                        fsCount?.StateMachine.SwitchToState("1");
                    }
                }

                // The fly animation plays only when the free-spins event is "added".
                if (spinResponse.FreeSpinsInfo.Event == "added")
                {
                    // Stays 0 when there is no additional data or no UnlockProgress group, which
                    // gives state "fly_0".
                    int flyNumber = 0;
                    if (spinResponse.AdditionalData != null)
                    {
                        var response = spinResponse.AdditionalData as InternalCollapsingSpecGroup;
                        // Uses CollapsingCounter minus one as the index, so a counter of 1 reads
                        // the group at index 0.
                        var last = response.Groups[response.CollapsingCounter-1];
                        if (last.SpecialSymbolGroups != null && last.SpecialSymbolGroups.Any(g => g.Type == "UnlockProgress"))
                        {
                            // Reduces the progress value modulo 60, divides by 15 and truncates,
                            // giving 0 to 3 for non-negative values. For example, 75 gives 75 % 60
                            // = 15, then 15 / 15 = 1, which selects "fly_1", and 50 gives 50 / 15
                            // ≈ 3.33, which truncates to 3.
                            flyNumber = (int)(last.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "UnlockProgress").TotalJackPotWin.Value % 60 / 15);
                        }
                    }
                    fsFly.StateMachine.SwitchToState($"fly_{flyNumber}");
                }

            }
            else
            {
                // In the rebuy branch the multiplier comes only from the response's own special
                // groups, and fs_fly is left untouched.
                if (spinResponse.SpecialSymbolGroups != null && spinResponse.SpecialSymbolGroups.Any(g => g.Type == "Multiplier"))
                {
                    var mul = spinResponse.SpecialSymbolGroups.FirstOrDefault(g => g.Type == "Multiplier").TotalJackPotWin.Value;
                    fsCount?.StateMachine.SwitchToState(mul.ToString());
                }
                else
                {
                    fsCount?.StateMachine.SwitchToState("1");
                }
            }
        }

        /// <summary>
        /// Returns an empty list, so this game adds no transitions to the extended state machine.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }
    }
}
