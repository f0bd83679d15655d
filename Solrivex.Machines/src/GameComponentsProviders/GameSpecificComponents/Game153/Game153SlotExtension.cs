/*
 * Sets up Game153 on a slot game. It lists the component types the game needs at startup, supplies
 * factories that build the Game153 implementations from a service container, and adds state
 * machine transitions for the bonus and free spin flows. The factories use the content manager
 * passed to the constructor to load the "slot/machine.zip" and "slot/map.zip" packages. A reel
 * replacer subclass rewrites the spun reel strips after each spin: it swaps placeholder codes for
 * symbols from the server response and can drop codes of 100 and above.
 */
using System;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.MapComponent;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Collect;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Progress;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153.Wheel;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.Respins;
using Solrivex.Machines.Slots.SlotGameExtensions;
using Pulse;
using Pulse.Content;
using Pulse.Fsm;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents.RespinsStateMachineTransitions;
using ReelEngine.GameStateMachine.Transitions.Infra;
using System.Collections.Generic;
using ReelEngine.GameStateMachine.Transitions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game153
{
    /// <summary>
    /// Implements both the component extension contract and the state machine extension contract
    /// for spin responses, so one instance supplies components and transitions.
    /// </summary>
    public class Game153SlotExtension : ISlotGameExtension, ISlotExtensionWithStateMachine<ISpinResponse>
    {
        /// <summary>
        /// Used only inside the progress and map component factories, to fetch their zip packages
        /// by path.
        /// </summary>
        private readonly IHierarchicContentManager _contentManager;

        public Game153SlotExtension(IHierarchicContentManager contentManager)
        {
            _contentManager = contentManager;
        }

        /// <summary>
        /// Types returned here must be present from the start; each has a matching factory in
        /// GetExtensionComponents.
        /// </summary>
        public Type[] GetInitialRequiredTypes()
        {
            return new[]
            {
                typeof(IMapFeatureComponent),
                typeof(IGame153ProgressComponent),
                typeof(RespinResetIndexesProvider),
                typeof(IGame153Api),
                typeof(IGame153WheelFeature),
                typeof(IGame153CollectFeature),
                typeof(Game153SlotController)
            };
        }

        /// <summary>
        /// Each ReusableComponent pairs a registration type with a factory that receives the
        /// container c. Services such as ISlotContentManagerProvider are resolved through c inside
        /// the factory, not when this array is built.
        /// </summary>
        public ReusableComponent[] GetExtensionComponents()
        {
            ReusableComponent[] components =
            {
                new ReusableComponent(typeof(EndFreeSpinsPopupProvider),
                    (c) => new Game153EndFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetEndFreeSpinContentManager(), "scene_mobile.scene", true, true, false, new string[]{
                        "freeBig0",
                        "freeBig1",
                        "freeBig2",
                        "freeBig3",
                        "freeSmall"
                    }, new[]{ "free"}, true)),
                new ReusableComponent(typeof(StartFreeSpinsPopupProvider),
                    (c) => new ExtendedStartFreeSpinsPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetStartFreeSpinContentManager(), "scene_mobile.scene", true, true, false, true, false, true, false)),
                new ReusableComponent(typeof(SingleSceneIconStopBehaviourProvider),
                    (c) => new Game153SingleSceneIconStopBehaviourProvider(c, null)),
                new ReusableComponent(typeof(FakeMultireelReplacerProvider),
                    (c) => new Game153FakeMultiReelReplacerProvider(c)),
                new ReusableComponent(typeof(IGame153ProgressComponent),
                    (c) => new Game153ProgressComponent(c, ContentExtensions.GetByPath(_contentManager, "slot/machine.zip"))),
                new ReusableComponent(typeof(IGame153Api),
                    (c) => new Game153Api(c)),
                new ReusableComponent(typeof(IGame153WheelFeature),
                    (c) => new Game153WheelFeature(c)),
                new ReusableComponent(typeof(IGame153CollectFeature),
                    (c) => new Game153CollectFeature(c)),
                new ReusableComponent(typeof(Game153SlotController),
                    (c) => new Game153SlotController(c)),
                new ReusableComponent(typeof(IMapFeatureComponent),
                    (c) => new Game153MapFeatureComponent(c, ContentExtensions.GetByPath(_contentManager, "slot/map.zip"))),
                new ReusableComponent(typeof(IMapConfiguration),
                    (c) => new Game153MapConfiguration(c))
            };

            return components;
        }

        public List<StateMachineTransition<ISpinResponse>> RegisterStateMachineExtensionTransitions(
            ExtendedGameStateMachine<ISpinResponse> stateMachine)
        {
            // Adds four transitions. Three start at EndShortWinLines and lead to Bonus,
            // BeginFreeSpins and EndFreeSpins; the fourth leads from EndFreeSpinsPopup back into
            // FreeSpins. The scene name lists repeat those given to the free spin popup providers,
            // so the two sets of lists should be changed together.
            var transitions = new List<StateMachineTransition<ISpinResponse>>
            {
                new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines,
                    stateMachine.Bonus, (state, holder) => new StopToBeginBonus<ISpinResponse>(state, stateMachine.RootState, holder)),
                new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines,
                    stateMachine.BeginFreeSpins, (s, r) => new RespinsStopToBeginCustomFreeSpins<ISpinResponse>(s,
                        stateMachine.RootState, r, new List<string>{ "freeSmall", "freeBig0", "freeBig1", "freeBig2", "freeBig3"})),
                new StateMachineTransition<ISpinResponse>(stateMachine.EndShortWinLines, stateMachine.EndFreeSpins,
                    (state, holder) => new RespinsStopToEndCustomFreeSpin<ISpinResponse>(state, stateMachine.RootState,
                        holder, new List<string>{ "free"}, true)),
                new StateMachineTransition<ISpinResponse>(stateMachine.EndFreeSpinsPopup, stateMachine.FreeSpins,
                    (s,r)=> new RespinsEndFreeSpinsToFreeSpins<ISpinResponse>(s, stateMachine.RootState, r, new List<string>{ "free"}))
            };

            return transitions;
        }
    }

    /// <summary>
    /// Rewrites the spun reel strips for Game153 before they are shown: it resolves placeholder
    /// codes and filters out high codes, based on the current spin response.
    /// </summary>
    public class Game153FakeMultiReelReplacerProvider : FakeMultireelReplacerProvider
    {
        public Game153FakeMultiReelReplacerProvider(ServiceContainer container) : base(container)
        {
        }

        /// <summary>
        /// Reads the strips from _iconEnumerator, edits the arrays in place and writes them back.
        /// The substitution passes run only when the response carries SubstituteReelViews; the
        /// filtering step runs on both branches.
        /// </summary>
        protected override void NewIconsDependOnSpin()
        {
            var reelIcons = _gameStateMachine.CurrentResponse.SubstituteReelViews;
            if (reelIcons != null)
            {
                // Outer index is the reel, inner index is the position on that reel's strip.
                var iconsPerReels = _iconEnumerator.GetSpinedReels();
                for (int i = 0; i < reelIcons.Count(); i++)
                {
                    // Only reels named by a substitute view's ReelId are scanned here. A code from
                    // 1000 to 1010 is used as an offset into that view's Symbols. For example,
                    // code 1003 on that reel becomes Symbols[3].
                    for (int j = 0; j < iconsPerReels[reelIcons[i].ReelId].Count(); j++)
                    {
                        if (iconsPerReels[reelIcons[i].ReelId][j] >= 1000 && iconsPerReels[reelIcons[i].ReelId][j] <=1010)
                        {
                            iconsPerReels[reelIcons[i].ReelId][j] = reelIcons[i].Symbols[iconsPerReels[reelIcons[i].ReelId][j] - 1000];
                        }
                    }
                }

                // Any placeholder still left, such as one on a reel with no substitute view, is
                // set to 18. After this pass no code from 1000 to 1010 remains.
                for (int i = 0; i < iconsPerReels.Count(); i++)
                {
                    for (int j = 0; j < iconsPerReels[i].Count(); j++)
                    {
                        if (iconsPerReels[i][j] >= 1000 && iconsPerReels[i][j] <= 1010)
                        {
                            iconsPerReels[i][j] = 18;
                        }
                    }
                }

                // The filter runs only if some visible reel symbol is above 100. It then keeps
                // only codes below 100 on every strip, so strips can get shorter. For example, {3,
                // 105, 7} becomes {3, 7}. A code of exactly 100 is also dropped once the filter
                // runs.
                if (_gameStateMachine.CurrentResponse.ViewReels.Any(arg => arg.Any(symbol => symbol > 100)))
                {
                    for (int i = 0; i < iconsPerReels.Length; i++)
                    {
                        iconsPerReels[i] = iconsPerReels[i].Where(arg => arg < 100).ToArray();
                    }
                }

                // Writing the arrays back stores the edited strips, including any shortened ones
                // replaced by filtering.
                _iconEnumerator.SetSpinedReels(iconsPerReels);
            }
            else
            {
                // With no substitute views, placeholders are left as they are and only the
                // high-code filter applies.
                var iconsPerReels = _iconEnumerator.GetSpinedReels();
                if (_gameStateMachine.CurrentResponse.ViewReels.Any(arg => arg.Any(symbol => symbol > 100)))
                {
                    for (int i = 0; i < iconsPerReels.Length; i++)
                    {
                        iconsPerReels[i] = iconsPerReels[i].Where(arg => arg < 100).ToArray();
                    }
                }

                _iconEnumerator.SetSpinedReels(iconsPerReels);
            }
        }
    }
}
