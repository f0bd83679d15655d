/*
 * Adds personal jackpot support to a slot game. It supplies jackpot counters, a bet-configuration
 * controller, a start-game response provider and a response converter for the jackpot spec-group
 * DTO, and optionally a selective jackpot popup. Constructor arguments are stored and passed
 * unchanged into the component factories. The popup flag controls both whether the popup type is
 * required and whether its factory is supplied, so the two lists stay consistent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders;
using Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot;
using Solrivex.Machines.Slots.GameComponentsProviders.ReelNetApi;
using Solrivex.Network.Api.Slots.Dto;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using ReelEngine.GameStateMachine;

namespace Solrivex.Machines.Slots.SlotGameExtensions.SlotExtensions
{
    public class JackpotExtension : ISlotExtension
    {
        private ExtendedSlotGameParams _slotGameParams;
        /// <summary>
        /// Passed to the spinning counter provider; null when the caller omits it.
        /// </summary>
        private readonly List<int> _spinningJackpotIndexes;
        /// <summary>
        /// Passed to the popup as winPositionsSymbolId; defaults to 15.
        /// </summary>
        private readonly int _jackpotWinPositionSymbol;
        private bool _needCenterJackpots;
        /// <summary>
        /// Passed to the popup as winPositionsToRemove; null when omitted.
        /// </summary>
        private List<string> _winPositionsToRemove;
        private bool _updateJackpotAtClose;
        private bool _closeWithButton;
        private bool _showJackpotPopup;
        /// <summary>
        /// Passed to the counter provider as maxDigitCount; defaults to 9.
        /// </summary>
        private int _maxDigitCount;
        private bool _animateWinLines;

        public JackpotExtension(ExtendedSlotGameParams slotGameParams,
            List<int> spinningJackpotIndexes = null,
            int jackpotWinPositionSymbol = 15,
            bool needCenterJackpots = true,
            List<string> winPositionsToRemove = null,
            bool updateJackpotAtClose = true,
            bool closeWithButton = true,
            bool showJackpotPopup = true,
            int maxDigitCount = 9,
            bool animateWinLines = true)
        {
            _needCenterJackpots = needCenterJackpots;
            _slotGameParams = slotGameParams;
            _spinningJackpotIndexes = spinningJackpotIndexes;
            _jackpotWinPositionSymbol = jackpotWinPositionSymbol;
            _winPositionsToRemove = winPositionsToRemove;
            _updateJackpotAtClose = updateJackpotAtClose;
            _closeWithButton = closeWithButton;
            _showJackpotPopup = showJackpotPopup;
            _maxDigitCount = maxDigitCount;
            _animateWinLines = animateWinLines;
        }

        public Type[] GetInitialRequiredTypes()
        {
            var types = new List<Type>
            {
                typeof(PersonalJackpotCounterProvider),
                typeof(JackpotConfiguredBetsController)
            };
            // Required only when the popup factory below is also added.
            if (_showJackpotPopup)
                types.Add(typeof(ISelectiveJackPotPopupProvider));
            return types.ToArray();
        }

        public ReusableComponent[] GetExtensionComponents()
        {
            var components = new List<ReusableComponent>();
            components.Add(new ReusableComponent(typeof(JackpotConfiguredBetsController), (c) => new JackpotConfiguredBetsController(c)));
            // The start-game response provider is typed for JackPotsSpecGroupDTO converted to
            // InternalJackpotsSpecGroup, and gets the slots API service from the container.
            components.Add(new ReusableComponent(typeof(IResponseProvider<ISlotMachineInfo>), (c) => new StartGameResponseProvider<JackPotsSpecGroupDTO, InternalJackpotsSpecGroup>(c, _slotGameParams, c.GetService<ISlotsApiService>())));
            // Counter element names come from patterns with a {0} placeholder. "item_\\d+" is a
            // regular expression escaped once for the C# string, so it matches item_ followed by
            // digits.
            components.Add(new ReusableComponent(typeof(PersonalJackpotCounterProvider), (c) =>
                  new SpinningPersonalJackpotCounterProvider(c, "jackpot_val_{0}", "jackpot_icon_{0}", "item_\\d+", 
                      10000, false, isNeedCentering: _needCenterJackpots, 
                      spinningJackpotIndexes: _spinningJackpotIndexes, maxDigitCount: _maxDigitCount)));
            components.Add(new ReusableComponent(typeof(ResponseConverterProvider), (c) => new JackpotsSpecGroupResponseConverterProvider(c)));

            // The popup content is the "jackpot.zip" node under "slot" in the root content
            // manager. The popup also receives the game's short-win-line spec groups.
            if(_showJackpotPopup)
                components.Add(new ReusableComponent(typeof(ISelectiveJackPotPopupProvider), (c) => new SelectiveJackPotPopupProvider(c, c.GetService<ISlotContentManagerProvider>().GetRootContentManager().GetById("slot").GetById("jackpot.zip"), "scene_mobile.scene",
                winPositionsSymbolId: _jackpotWinPositionSymbol, closeWithButton: _closeWithButton, 
                updateJackpotAtClose: _updateJackpotAtClose, winPositionsToRemove: _winPositionsToRemove, shortWinLineGroups:_slotGameParams.ShortWinLinesSpecificSpecGroup, animateWinLines: _animateWinLines)));

            return components.ToArray();
        }
    }
}
