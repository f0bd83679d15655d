/*
 * Runs a bonus mini-game that may award free spins and copies its outcome into the slot's current
 * spin response. When the scene is finishing, OnBonusFinishing first lets ProcessBonusResults
 * build or extend the free-spins data from the selected button. It then shares the bonus if no
 * free-spins button was picked and copies the bonus response's own free-spins, bonus, scatter and
 * rebuy data over the current response. Finally it resumes the state machine. Subclasses override
 * ProcessBonusResults to change how the award is counted.
 */
using MinigameEngine.Messaging;


using System.Linq;
using System.Threading.Tasks;
using Solrivex.Machines.Slots.GameComponentsProviders.ClientRepository;

using MinigameEngine;

using Pulse;
using Pulse.Content;
using Pulse.Scene;
using Solrivex.Features.Bonus;
using Solrivex.Features.Bonus.Interface;
using System;
using System.Collections.Generic;
using Solrivex.Features.Bonus.Wrappers;
using MinigameEngine.Resources;
using MinigameEngine.Execute.Utils;
using MinigameEngine.Components;

using MinigameEngine.Configuration.Elements;


namespace Solrivex.Machines.Slots.GameComponentsProviders.MiniGame
{
    public class BonusGameWithFreeSpinsProvider : BonusGameProvider
    {
        /// <summary>
        /// Button types that count as a free-spins award; the first selected button whose type is
        /// listed is the one used.
        /// </summary>
        protected string[] _fsTypes;
        /// <summary>
        /// When true, a bonus that ends without a free-spins button is passed to IBonusSharer.
        /// </summary>
        protected bool _needSharing = true;

        public BonusGameWithFreeSpinsProvider(ServiceContainer container, bool hideSlot = true, bool hideHud = true, List<string> externalScenesIds = null, bool needSharing=true, params string[] fsTypes) 
            : base(container, hideSlot, hideHud, null, externalScenesIds, null, true)
        {
            _fsTypes = fsTypes;
            _needSharing = needSharing;
        }

        protected override async Task OnBonusFinishing()
        {
            this.ProcessBonusResults();
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;

            if (selectedButtons != null)
            {
                var fsButton =
                    selectedButtons.FirstOrDefault(button => _fsTypes.Contains(button.type));
                if (fsButton == null && _needSharing)
                {
                    Container.GetService<IBonusSharer>().ShareBonus();
                }
            }

            // Only an ongoing free-spins round takes the bonus result's total win; a round just
            // marked "started" keeps its current total.
            if(StateMachine.CurrentResponse.IsFreeSpins && StateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                StateMachine.CurrentResponse.TotalWin = this.BonusGame.BonusResponse.result.totalWin;
            }
            // Cleared first and restored below only if the bonus response carries its own
            // BonusInfo.
            StateMachine.CurrentResponse.BonusInfo = null;
            if (StateMachine.CurrentResponse.WinPositions != null)
            {
                StateMachine.CurrentResponse.WinPositions = RemoveWinIcons(StateMachine.CurrentResponse.WinPositions,
                    new[] {"bonus", "bonusWild"});
            }

            if (this.BonusGame.BonusResponse.FreeSpinsInfo != null)
            {
                // Overwrites whatever ProcessBonusResults built, so the bonus response's
                // free-spins data wins when present.
                StateMachine.CurrentResponse.FreeSpinsInfo = this.BonusGame.BonusResponse.FreeSpinsInfo;
            }

            if (this.BonusGame.BonusResponse.BonusInfo != null)
            {
                StateMachine.CurrentResponse.BonusInfo = this.BonusGame.BonusResponse.BonusInfo;
            }

            if (this.BonusGame.BonusResponse.ScatterInfo != null)
            {
                StateMachine.CurrentResponse.ScatterInfo = this.BonusGame.BonusResponse.ScatterInfo;
            }

            if (this.BonusGame.BonusResponse.FreeSpinReBuyInfo != null)
            {
                StateMachine.CurrentResponse.FreeSpinReBuyInfo = this.BonusGame.BonusResponse.FreeSpinReBuyInfo;
            }

            // Last step, so the state machine goes on with the fully updated response.
            StateMachine.Resume();
        }

        protected virtual void ProcessBonusResults()
        {
            var selectedButtons = BonusGame.BonusResponse.currentRound.selectedButtons;

            if (selectedButtons != null)
            {
                var fsButton =
                    selectedButtons.FirstOrDefault(button => _fsTypes.Contains(button.type));

                // Nothing changes when no selected button matches, including when no free-spins
                // types were given.
                if (fsButton != null)
                {
                    if (StateMachine.CurrentResponse.FreeSpinsInfo == null)
                    {


                        //starting new free spin game
                        StateMachine.CurrentResponse.FreeSpinsInfo = new ReelEngine.NetAPI.FreeSpinsInfo()
                        {
                            Event = "started",
                            TotalWin = 0,
                            InitialFrom = "BASE_GAME"
                        };
                    }
                    else
                    {
                        //adding spins do existing free spin game
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event = "added";
                    }

                    // A group is created once with Count 0 so the addition below starts from zero;
                    // an existing group keeps its count.
                    if (StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup == null)
                    {
                        StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup = new ReelEngine.NetAPI.FreeSpinsGroup()
                        {
                            Name = "free",
                            Marker = fsButton.type,
                            Count = 0
                        };
                    }

                    // Example: a group Count of 5 and a button value of 10 give FreeSpinsAdded 10
                    // and Count 15.
                    StateMachine.CurrentResponse.FreeSpinsInfo.FreeSpinsAdded = fsButton.value;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Count += fsButton.value;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet = BonusGame.BonusResponse.result.bet;
                    StateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Lines = BonusGame.BonusResponse.result.lines;
                    // Becomes null when the bonus response has no FreeSpinsInfo.
                    StateMachine.CurrentResponse.FreeSpinsInfo.TotalFreeSpins = BonusGame.BonusResponse.FreeSpinsInfo?.TotalFreeSpins;
                    // The bonus response's event, when present, replaces the "started" or "added"
                    // set above.
                    if (BonusGame.BonusResponse.FreeSpinsInfo != null) {
                        StateMachine.CurrentResponse.FreeSpinsInfo.Event =
                            BonusGame.BonusResponse.FreeSpinsInfo?.Event;
                    }

                    // The free-spins name follows the button's view, not its type.
                    StateMachine.CurrentResponse.FreeSpinsInfo.Name = fsButton.view;
                }
            }
        }
    }
}
