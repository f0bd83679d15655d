/*
 * Maps a challenge task's type name to the place where the player can make progress on it. It
 * answers whether the type is known and whether it is played on a slot machine, lists the machine
 * ids a task names, and translates the lobby destinations into lobby positions. Every query goes
 * through the single _taskPositions table, keyed by type name.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Common;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Challenges.Services
{
	public class TaskNavigator : ITaskNavigator
	{
		private const string MachineIdParam = "machineId";

		/// <summary>
		/// Keys are the task type names of ChallengeTasks. Any type
		/// missing from this table counts as unknown.
		/// </summary>
		private readonly Dictionary<string, TaskNavigationPosition> _taskPositions = new Dictionary<string, TaskNavigationPosition>
		{
			{ChallengeTasks.CollectNTreasuresTask, TaskNavigationPosition.LobbyScroll},
			{ChallengeTasks.InviteNFriendsTask, TaskNavigationPosition.LobbyShareSheet},
			{ChallengeTasks.JoinNContestsTask, TaskNavigationPosition.LobbyContests},
			{ChallengeTasks.ReceiveNGiftsTask, TaskNavigationPosition.LobbyReceiveGifts},
			{ChallengeTasks.SendNGiftsTask, TaskNavigationPosition.LobbySendGifts},
			{ChallengeTasks.SpinNTimesOnMachineXTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.SpinNTimesTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinBonusGameOnMachineXTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinBonusGameTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinFreeSpinsNTimesOnMachineXTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinFreeSpinsNTimesTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.BetXCoinsOnMachineTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinNCoinsOnMachineXTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.BetXCoinsTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinNCoinsTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinNSpecialFeaturesOnMachineXTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.FinishPurchasePlusOneTask, TaskNavigationPosition.PaymentPage},
			{ChallengeTasks.ReachXLevelTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.GetWinningNamePlusOneTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.CollectBonusPlusOneTask, TaskNavigationPosition.LobbyScroll},
			{ChallengeTasks.WinXCoinsInASpinTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.SpinWithMaxBetPlusOneTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.SpinWithMaxBetOnMachine, TaskNavigationPosition.Machine},
			{ChallengeTasks.JoinNSpecificContestsPlusOneTask, TaskNavigationPosition.LobbyContests},
			{ChallengeTasks.SourceAwareWinCoinsPlusOneTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.EarnNContestPointsTask, TaskNavigationPosition.LobbyContests},
			{ChallengeTasks.EarnNContestPointsOnContestTask, TaskNavigationPosition.LobbyContests},
			{ChallengeTasks.EarnNContributionPointsTask, TaskNavigationPosition.LobbyScroll},
			{ChallengeTasks.GetBigWinTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.GetMegaWinTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.GetEpicWinTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.GetBigWinOnMachineTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.GetMegaWinOnMachineTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.GetEpicWinOnMachineTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinXTimesInGambleRoundsOnMachineTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.WinXTimesInGambleRoundsTask, TaskNavigationPosition.Machine},
			{ChallengeTasks.PassXLevelsTask, TaskNavigationPosition.Machine},
			{ ChallengeTasks.WinXTimesYFlashCashSymbolsTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.WinXTimesFlashCashJackPotTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.WinXTimesFlashCashTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.SpinFastTask, TaskNavigationPosition.Machine },

			{ ChallengeTasks.LoseXTimesInARawTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.PlayBetTypeOrHigherTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.GetBigWinOnMaxBetTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.GetMegaWinOnMaxBetTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.GetEpicWinOnMaxBetTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.WinXTimesInARowTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.WinXTimesInARowOnMachineTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.WinXRespinsTask, TaskNavigationPosition.Machine },
			{ ChallengeTasks.WinXRespinsOnMachineTask, TaskNavigationPosition.Machine },
		};

		public bool IsUnknown(TaskConfigDTO task)
		{
			return !_taskPositions.ContainsKey(task.Type);
		}

		public bool IsMachine(TaskConfigDTO task)
		{
			// Unknown types are checked first so that the indexer is never reached for a missing
			// key.
			return !IsUnknown(task) && _taskPositions[task.Type] == TaskNavigationPosition.Machine;
		}

		public TaskNavigationPosition GetPosition(TaskConfigDTO task)
		{
			// Throws KeyNotFoundException for any type missing from the table, so check IsUnknown
			// before calling.
			return _taskPositions[task.Type];
		}

		/// <summary>
		/// Returns an empty list for non-machine tasks or null params. Otherwise it gathers every
		/// "machineId" param, keeps only values that parse as a long, and writes them back in
		/// canonical form. For example, values "0042", "abc" and "7" give ["42", "7"].
		/// </summary>
		public List<string> GetMachineIds(TaskConfigDTO task)
		{
			var list = new List<string>();
			if (!IsMachine(task) || task.Params == null)
				return list;

			var keyValueActionParams = task.Params.Where(p => p.Key == MachineIdParam);
			var ids = keyValueActionParams.Select(p => p.Value);
			foreach (var idStr in ids)
			{
				long id;
				if (long.TryParse(idStr, out id))
					list.Add(id.ToString());
			}

			return list;
		}

		/// <summary>
		/// pos starts as Games, so it holds Games whenever the method returns false. Unknown and
		/// machine tasks return false. Each lobby destination maps to its lobby position, with
		/// LobbyScroll also landing on Games and returning true. Any other position, such as
		/// PaymentPage for FinishPurchasePlusOneTask, falls through to false.
		/// </summary>
		public bool TryGetLobbyPosition(TaskConfigDTO task, out LobbyPosition pos)
		{
			pos = LobbyPosition.Games;
			if (IsUnknown(task) || IsMachine(task))
				return false;

			switch (_taskPositions[task.Type])
			{
				case TaskNavigationPosition.LobbyShareSheet:
					pos = LobbyPosition.ShareSheet;
					return true;
				case TaskNavigationPosition.LobbyInvites:
					pos = LobbyPosition.Invite;
					return true;
				case TaskNavigationPosition.LobbyContests:
					pos = LobbyPosition.Contests;
					return true;
				case TaskNavigationPosition.LobbyReceiveGifts:
					pos = LobbyPosition.GiftFeed;
					return true;
				case TaskNavigationPosition.LobbySendGifts:
					pos = LobbyPosition.SendGifts;
					return true;
				case TaskNavigationPosition.LobbyScroll:
					pos = LobbyPosition.Games;
					return true;
			}

			return false;
		}
	}
}
