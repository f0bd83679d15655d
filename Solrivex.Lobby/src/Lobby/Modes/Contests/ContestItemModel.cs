/*
 * Holds the state of one contest row: the running contest, its machines, which machine is
 * selected, and lock and expand flags. ContestItemView reads it and changes CurrentMachineIndex
 * when a slot is clicked.
 */
using System.Collections.Generic;
using Solrivex.Features.Common.UI.Common;
using Solrivex.Features.Contests.Services;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Lobby.Lobby.Modes.Contests
{
    public class ContestItemModel : ModelBase
    {
        public RunningContestInfo ContestInfo { get; set; }

        public ContestItemModel(RunningContestInfo contestInfo, List<Machine> machineList)
            : base(contestInfo.Id.ToString())
        {
            ContestInfo = contestInfo;
            Machines = machineList;
        }

        public List<Machine> Machines { get; private set; }

        public int CurrentMachineIndex { get; set; }

        /// <summary>
        /// Indexes Machines directly, so an empty list or an index past the end throws. The view
        /// only sets an index below Machines.Count.
        /// </summary>
        public Machine CurrentMachine => Machines[CurrentMachineIndex];

        public bool Locked { get; set; }

        public int LockLevel { get; set; }

        public bool Expanded { get; set; }
    }
}
