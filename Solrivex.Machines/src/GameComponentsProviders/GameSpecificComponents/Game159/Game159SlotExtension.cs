/*
 * Wires this game into the slot framework. It declares the component types needed from the start
 * and supplies a factory for each service; most of these are game-specific replacements for the
 * shared megaways, collapse, win-line, free-spins, anticipation and stop-behaviour components. The
 * content manager, unique symbol list and anticipation map passed in are kept only to feed those
 * factories. Two private methods go to the free-spins popup updater as callbacks: one fills the
 * popup's multiplier text and the other switches the reel background state. No extra state machine
 * transitions are added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Facebook.Common;
using Solrivex.Machines.Slots.Common.CollapseReelsEngineWithMegaways;
using Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.DelayedActions;
using Solrivex.Machines.Slots.GameComponentsProviders.FreeSpins;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActionProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.WinLines.ComplexWinLineActions;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Content;
using Pulse.Fsm;
using Pulse.Scene;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game159
{
    public class Game159SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        private readonly IHierarchicContentManager _contentManager;
        /// <summary>
        /// Passed unchanged to Game159SlotStopActionWithReplacedIconsProvider.
        /// </summary>
        private List<int> _uniqueSymbols;
        /// <summary>
        /// Passed as the icon map to Game159NoStbAnticipationProviderWithFSSupport.
        /// </summary>
        private Dictionary<int, int> _anticipationMap;
        
        public Game159SlotExtension(IHierarchicContentManager contentManager, List<int> uniqueSymbols, Dictionary<int, int> anticipationMap)
        {
            _contentManager = contentManager;
            _uniqueSymbols = uniqueSymbols;
            _anticipationMap = anticipationMap;
        }
        
        /// <summary>
        /// Lists types that must be available from the start. Game159MegawaysLinesSetter has no
        /// service interface and does all its work from handlers attached in its own constructor,
        /// so it takes effect only once constructed.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new Type[]
            {
                typeof(IBuyFeatureInfoUpdater),
                typeof(IFreeSpinsPopupViewUpdater),
                typeof(MegawaySizeStorage),
                typeof(Game159SlotController),
                typeof(ScatterGameProvider),
                typeof(MegawaysPositionUpdaterComponentWithCollapse),
                typeof(Game159MegawaysLinesSetter),
                typeof(Game159CollapseAnimationProviderWithMegaways),  
                
            };
        }

        /// <summary>
        /// Each ReusableComponent pairs a service type with a factory that receives the container.
        /// Several register a Game159 class under a shared base or interface, so code that asks for
        /// the shared type gets this game's behaviour. For example, the stop-behaviour provider is
        /// registered under SingleSceneIconStopBehaviourProvider, the ways action provider under
        /// IComplexWinLineActionProvider and the fake reel replacer under FakeReelReplacerProvider.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            // The engine provider gets a map in which every listed id maps to 0. The win-line
            // provider gets a map in which each block of twelve consecutive ids maps to 1 through
            // 12. The ways action provider is created with repeatWinLineSound false, and the
            // anticipation provider gets the "slot/additional.zip" content looked up through the
            // content manager.
            return new ReusableComponent[]
            {
                new ReusableComponent(typeof(MegawaySizeStorage), c => new MegawaySizeStorage(c)),
                new ReusableComponent(typeof(IBuyFeatureInfoUpdater), c => new Game159BuyFeatureInfoUpdater(c)),
                new ReusableComponent(typeof(ISlotPrimaryAnimationProvider), c => new Game159SlotPrimaryAnimationProvider(c)),
                new ReusableComponent(typeof(ScatterGameProvider), c => new ScatterGameProvider(c, null)),
                new ReusableComponent(typeof(IStopSlotActionProvider), c => new Game159SlotStopActionWithReplacedIconsProvider(c, true, true, _uniqueSymbols)), 
                new ReusableComponent(typeof(ISlotGameEngineProvider), c => new CollapseReelsEngineWithMegawaysProvider(c, true,new Dictionary<int, int>()
                {
                    {
                        14, 0
                    },
                    {
                        15, 0
                    },
                    {
                        16, 0
                    },

                    {
                        24, 0
                    },
                    {
                        25, 0
                    },
                    {
                        26, 0
                    },

                    {
                        34, 0
                    },
                    {
                        35, 0
                    },
                    {
                        36, 0
                    },

                    {
                        46, 0
                    },
                    {
                        45, 0
                    },
                    {
                        13, 0
                    },
                })),
                

                new ReusableComponent(typeof(IReelsConfigProvider), c => new Game159MegawaysReelsConfigProvider(c, 0)),
                new ReusableComponent(typeof(Game159MegawaysLinesSetter), c => new Game159MegawaysLinesSetter(c)),
                new ReusableComponent(typeof(MegawaysPositionUpdaterComponentWithCollapse), c => new MegawaysPositionUpdaterComponentWithCollapse(c,new List<string>(){ "FreeFallingIcon"})),
                new ReusableComponent(typeof(IDelayedActionHolder), c => new DelayedActionsHolder(c)),
                new ReusableComponent(typeof(IGame159SlotAPI), c => new Game159SlotAPI(c)),
                new ReusableComponent(typeof(IFreeSpinsPopupViewUpdater), c => new FreeSpinsPopupViewUpdater(c, UpdateFreeSpinsPopups,UpdateFreeSpinsPopupsBeforeClose)),
                new ReusableComponent(typeof(IGame159TopReelComponent), c => new Game159TopReelComponent(c)),
                new ReusableComponent(typeof(Game159SlotController), c => new Game159SlotController(c)),
                new ReusableComponent(typeof(IComplexWinLineActionProvider), c => new Game159NWaysLineActionProvider(c, repeatWinLineSound: false)),
                new ReusableComponent(typeof(IWinLineActionProvider),
                    c => new WinLineActionProvider(c, null,
                        new Dictionary<int, int>()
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
                            { 87, 12 },
                        }, null, false, false, null, null)),
                new ReusableComponent(typeof(ITotalWinControllerProvider), c => new Game159TotalWinControllerProvider(c)),
                new ReusableComponent(typeof(Game159CollapseAnimationProviderWithMegaways), c => new Game159CollapseAnimationProviderWithMegaways(c, playBangSound: true, playCollapseSound: true)),
                new ReusableComponent(typeof(FakeReelReplacerProvider), c => new Game159FakeReelReplacerProvider(c)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider), c => new Game159SingleSceneIconStopBehaviourWithFSSupportProvider(c)),
                new ReusableComponent(typeof(AnticipationAnimationProvider), c => new Game159NoStbAnticipationProviderWithFSSupport(c,Solrivex.Common.Util.ContentExtensions.GetByPath(_contentManager, "slot/additional.zip"), stopPreviousAnticipationSound: true, stopSpinSound: true, skipAcceleration: false, iconMap: _anticipationMap)),
                new ReusableComponent(typeof(ResponseConverterProvider), c => new CollapseResponseConverterProvider(c)),
            };
        }

       /// <summary>
       /// Initializes the node on first use, then writes the CollectCount of the first special
       /// symbol group of type "Multiplier" into "multiplier_text". When the groups are null or
       /// hold no multiplier, it shows "5"; a node without that text child is left unchanged.
       /// </summary>
       private void UpdateFreeSpinsPopups(Node freeSpinsNode,ISpinResponse spinResponse)
        {
            if (!freeSpinsNode.IsInitialized)
                freeSpinsNode.Initialize();

            var multi =  spinResponse.SpecialSymbolGroups?.FirstOrDefault(x =>x.Type =="Multiplier");
            var multiNode = freeSpinsNode.FindById<BitmapTextNode>("multiplier_text");
            if (multiNode != null)
            {
                multiNode.Text = multi!=null? multi.CollectCount.ToString():"5";
            }
        }
        
        /// <summary>
        /// Chooses the reel background state from the response. Example: a free-spins response with
        /// event "started" or "added" selects "fs", while any other event or a base-game response
        /// selects "default". The game node must contain "reel_bg".
        /// </summary>
        private void UpdateFreeSpinsPopupsBeforeClose(ServiceContainer container, Node freeSpinsNode,ISpinResponse spinResponse)
        {
            var gameNode = container.GetService<ISlotGame>().GameNode;
            var bgNode = gameNode.FindById("reel_bg");
            string targetState;
            if (spinResponse.IsFreeSpins && (spinResponse.FreeSpinsInfo.Event == "started" || spinResponse.FreeSpinsInfo.Event == "added"))
            {
                targetState = "fs";
            }
            else
            {
                targetState = "default";
            }

            bgNode.StateMachine.SwitchToState(targetState);
        }

        /// <summary>
        /// Returns an empty list, so this extension adds no transitions to the state machine.
        /// </summary>
        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            return new List<StateMachineTransition<ISpinResponse>>();
        }



       
    }
}
