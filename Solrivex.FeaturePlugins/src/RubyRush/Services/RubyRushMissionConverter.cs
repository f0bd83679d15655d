/*
 * Turns server mission records into display text, a short type key and a free-spins visibility
 * decision, each chosen by the mission's Type string. Machine-specific missions carry machine ids
 * in Params under either of two key spellings. GetMachineIds keeps only values that parse as
 * integers, and GetMissionDescription resolves them to lobby machine titles. Types that are not
 * recognised produce an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Common;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.FeaturePlugins.RubyRush.Services
{
    public class RubyRushMissionConverter : IRubyRushMissionConverter
    {
        /// <summary>
        /// Both key spellings are accepted as machine id parameters.
        /// </summary>
        private const string MachineIdParam = "machineId";
        private const string Machine_IdParam = "machine_id";
        private readonly ILobbyArenaHolder _lobbyArenaHolder;

        public RubyRushMissionConverter(ILobbyArenaHolder lobbyArenaHolder)
        {
            _lobbyArenaHolder = lobbyArenaHolder;
        }
        
        public string GetMissionDescription(MissionDTO mission)
        {
            // A missing goal formats as 0.
            string goal = mission.GoalDouble.GetValueOrDefault().FormatLongCoins1K();
            List<string> machinesIds = GetMachineIds(mission.Params);
            // Titles are resolved for every mission, including types whose text does not use them;
            // several machines are joined with ", ".
            List<string> machinesNames = machinesIds
                .Select(_lobbyArenaHolder.GetMachineById)
                .Select(p => p.Title)
                .ToList();
            string machineNamesString = string.Join(", ", machinesNames);

            switch (mission.Type)
            {
                case "SpinNTimesTask":
                    return $"Spin {goal} times";

                case "SpinNTimesOnMachineXTask":
                    return $"Spin {goal} times in {machineNamesString}";

                case "GetBigWinTask":
                    return $"Win {goal} Big Wins";

                case "GetBigWinOnMachineTask":
                    return $"Win {goal} Big Wins in {machineNamesString}";

                case "GetMegaWinTask":
                    return $"Win {goal} Mega Wins";

                case "GetMegaWinOnMachineTask":
                    return $"Win {goal} Mega Wins in {machineNamesString}";

                case "GetEpicWinTask":
                    return $"Win {goal} Epic Wins";

                case "GetEpicWinOnMachineTask":
                    return $"Win {goal} Epic Wins in {machineNamesString}";

                case "WinFreeSpinsNTimesTask":
                    return $"Win {goal} Free Spin Rounds";

                case "WinFreeSpinsNTimesOnMachineXTask":
                    return $"Win {goal} Free Spin Rounds in {machineNamesString}";

                case "WinXRespinsTask":
                    return $"Win {goal} Respin Rounds";

                case "WinXRespinsOnMachineTask":
                    return $"Win {goal} Respin Rounds in {machineNamesString}";

                case "WinNCoinsTask":
                    return $"Win {goal} coins";

                case "WinNCoinsOnMachineXTask":
                    return $"Win {goal} coins in {machineNamesString}";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Each global mission type and its on-machine variant map to the same key.
        /// </summary>
        public string GetMissionState(MissionDTO mission)
        {
            switch (mission.Type)
            {
                case "WinNCoinsTask":
                case "WinNCoinsOnMachineXTask":
                    return "task_coins";

                case "GetEpicWinOnMachineTask":
                case "GetEpicWinTask":
                    return "task_ew";

                case "GetBigWinOnMachineTask":
                case "GetBigWinTask":
                    return "task_bw";

                case "SpinNTimesOnMachineXTask":
                case "SpinNTimesTask":
                    return "task_spins";

                case "GetMegaWinOnMachineTask":
                case "GetMegaWinTask":
                    return "task_mw";

                case "WinFreeSpinsNTimesOnMachineXTask":
                case "WinFreeSpinsNTimesTask":
                    return "task_fs";

                case "WinXRespinsTask":
                case "WinXRespinsOnMachineTask":
                    return "task_respin";

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Global win, respin and free-spin missions are always shown. Their on-machine variants
        /// are shown only when the current machine is among the mission's ids. Spin and coin
        /// missions return false. For example, GetBigWinOnMachineTask with machine_id "42" gives
        /// true on machine "42" and false on "7".
        /// </summary>
        public bool CanBeShownInFreeSpins(MissionDTO mission, string currentMachineId)
        {
            string missionType = mission.Type;
            if (missionType == "GetEpicWinTask" ||
                missionType == "GetMegaWinTask" ||
                missionType == "GetBigWinTask" ||
                missionType == "WinXRespinsTask" ||
                missionType == "WinFreeSpinsNTimesTask")
            {
                return true;
            }

            List<string> machinesIds = GetMachineIds(mission.Params);
            return (missionType == "GetEpicWinOnMachineTask" ||
                missionType == "GetMegaWinOnMachineTask" ||
                missionType == "GetBigWinOnMachineTask" ||
                missionType == "WinXRespinsOnMachineTask" ||
                missionType == "WinFreeSpinsNTimesOnMachineXTask") &&
                machinesIds.Any(p => p == currentMachineId);
        }

        /// <summary>
        /// A null parameter list yields an empty list.
        /// </summary>
        private List<string> GetMachineIds(List<MapEntryStringValue> missionParams)
        {
            List<string> ids = new List<string>();
            if (missionParams == null)
                return ids;

            IEnumerable<string> machinesIdsValues = missionParams
                .Where(p => p.Key == MachineIdParam || p.Key == Machine_IdParam)
                .Select(p => p.Value);

            foreach (string idValue in machinesIdsValues)
            {
                // Parsing and re-formatting normalises ids, so "042" becomes "42", and values that
                // are not integers are dropped.
                if (int.TryParse(idValue, out int result))
                {
                    ids.Add(result.ToString());
                }
            }

            return ids;
        }
    }
}
