/*
 * Grants a compensation win after a run of losing spins. On each WaitAccelerationComplete entry,
 * the lose counter resets on any win, bonus, scatter or free spins, and grows otherwise. From the
 * third loss in a row, it picks a random row whose first three reels hold only icons below 100. It
 * writes the compensation icon across that row, records a matching special symbol group and sets
 * the total win to five times the amount lost.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using reelengine.pcl;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;
using Pulse;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class SpinCompensationSystem : StateMachineListener
    {
        public const int CompensationStep = 3;
        public const int CompensationMultiplier = 5;
        public const int CompensationIconId = 69;
        public const string CompensationGroupType = "CompensationIcon";

        /// <summary>
        /// Persists between spins; reset by a qualifying result or when compensation is applied.
        /// </summary>
        private int _loseCount;

        private readonly int _compensationIconId;
        private readonly SlotSession _slotSession;
        private readonly reelengine.pcl.src.GameComponents.IGameParams _gameParams;

        public SpinCompensationSystem(ServiceContainer container, int compensationIconId)
            : base(container)
        {
            _compensationIconId = compensationIconId;
            _slotSession = container.GetService<SlotSession>();
            var slotGame = container.GetService<ISlotGame>();
            _gameParams = slotGame.GameParams as SlotParams;
        }

        public override void OnWaitAccelerationCompleteEntered(ISpinResponse currentResponse, ISpinResponse previousResponse)
        {
            if (currentResponse.TotalWin > 0 || currentResponse.IsBonus || currentResponse.IsScatter || currentResponse.IsFreeSpins)
            {
                _loseCount = 0;
            }
            else
            {
                _loseCount++;
                if (_loseCount >= CompensationStep)
                {
                    var shortIconsColumnCount = 3;

                    // Candidate rows run from 0 to MaxIconsPerGroup − 1. If none qualifies, the
                    // counter is not reset, so each further losing spin retries.
                    var shortIcons = Enumerable.Range(0, (int)_gameParams.MaxIconsPerGroup).Where(i => IsShortIcons(currentResponse.ViewReels, i, shortIconsColumnCount)).ToList();
                    if (shortIcons.Any())
                    {
                        var rnd = new Random();
                        _loseCount = 0;
                        var groupPosition = shortIcons[rnd.Next(shortIcons.Count)];
                        for (int i = 0; i < shortIconsColumnCount; i++)
                        {
                            currentResponse.ViewReels[i][groupPosition] = _compensationIconId;
                        }
                        // A null group list is replaced with a new one so the compensation group
                        // can be added.
                        currentResponse.SpecialSymbolGroups = currentResponse.SpecialSymbolGroups ?? new List<SpecialSymbolGroup>();
                        currentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                        {
                            Positions = new List<int?>() { (int)(groupPosition * _gameParams.GroupsCount), (int)(groupPosition * _gameParams.GroupsCount + 1), (int)(groupPosition * _gameParams.GroupsCount + 2) },
                            Type = CompensationGroupType
                        });
                        // e.g. TotalLost 40 becomes a TotalWin of 200.
                        currentResponse.TotalWin = currentResponse.TotalLost * CompensationMultiplier;
                    }
                }
            }
        }

        static bool IsShortIcons(List<List<int>> icons, int row, int columnCount)
        {
            for (int i = 0; i < columnCount; i++)
            {
                // Integer division gives a value above zero only for 100 or more, so 99 passes and
                // 100 rejects the row.
                if (icons[i][row] / 100 > 0)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
