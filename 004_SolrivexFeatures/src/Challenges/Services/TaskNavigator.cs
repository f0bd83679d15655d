using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Common;
using Solrivex.Features.FeatureSystem.Configs;
using Solrivex.Network.Api.Challenge.Dto;
using Solrivex.Network.Api.Common.Dto;

namespace Solrivex.Features.Challenges.Services
{
	/// <summary>
	/// Maps a task type name to the place the player should be sent to make progress on it.
	/// </summary>
	public class TaskNavigator : ITaskNavigator
	{
		private const string MachineIdParam = "machineId";

		/// <summary>
		/// Keys come from nameof, so renaming a task DTO class changes its key here too. Any type
		/// missing from this table counts as unknown.
		/// </summary>
		private readonly Dictionary<string, TaskNavigationPosition> _taskPositions = new Dictionary<string, TaskNavigationPosition>
		{
			{nameof(CollectNTreasuresTask), TaskNavigationPosition.LobbyScroll},
			{nameof(InviteNFriendsTask), TaskNavigationPosition.LobbyShareSheet},
			{nameof(JoinNContestsTask), TaskNavigationPosition.LobbyContests},
			{nameof(ReceiveNGiftsTask), TaskNavigationPosition.LobbyReceiveGifts},
			{nameof(SendNGiftsTask), TaskNavigationPosition.LobbySendGifts},
			{nameof(SpinNTimesOnMachineXTask), TaskNavigationPosition.Machine},
			{nameof(SpinNTimesTask), TaskNavigationPosition.Machine},
			{nameof(WinBonusGameOnMachineXTask), TaskNavigationPosition.Machine},
			{nameof(WinBonusGameTask), TaskNavigationPosition.Machine},
			{nameof(WinFreeSpinsNTimesOnMachineXTask), TaskNavigationPosition.Machine},
			{nameof(WinFreeSpinsNTimesTask), TaskNavigationPosition.Machine},
			{nameof(BetXCoinsOnMachineTask), TaskNavigationPosition.Machine},
			{nameof(WinNCoinsOnMachineXTask), TaskNavigationPosition.Machine},
			{nameof(BetXCoinsTask), TaskNavigationPosition.Machine},
			{nameof(WinNCoinsTask), TaskNavigationPosition.Machine},
			{nameof(WinNSpecialFeaturesOnMachineXTask), TaskNavigationPosition.Machine},
			{nameof(FinishPurchasePlusOneTask), TaskNavigationPosition.PaymentPage},
			{nameof(ReachXLevelTask), TaskNavigationPosition.Machine},
			{nameof(GetWinningNamePlusOneTask), TaskNavigationPosition.Machine},
			{nameof(CollectBonusPlusOneTask), TaskNavigationPosition.LobbyScroll},
			{nameof(WinXCoinsInASpinTask), TaskNavigationPosition.Machine},
			{nameof(SpinWithMaxBetPlusOneTask), TaskNavigationPosition.Machine},
			{nameof(SpinWithMaxBetOnMachineTask), TaskNavigationPosition.Machine},
			{nameof(JoinNSpecificContestsPlusOneTask), TaskNavigationPosition.LobbyContests},
			{nameof(SourceAwareWinCoinsPlusOneTask), TaskNavigationPosition.Machine},
			{nameof(EarnNContestPointsTask), TaskNavigationPosition.LobbyContests},
			{nameof(EarnNContestPointsOnContestTask), TaskNavigationPosition.LobbyContests},
			{nameof(EarnNContributionPointsTask), TaskNavigationPosition.LobbyScroll},
			{nameof(GetBigWinTask), TaskNavigationPosition.Machine},
			{nameof(GetMegaWinTask), TaskNavigationPosition.Machine},
			{nameof(GetEpicWinTask), TaskNavigationPosition.Machine},
			{nameof(GetBigWinOnMachineTask), TaskNavigationPosition.Machine},
			{nameof(GetMegaWinOnMachineTask), TaskNavigationPosition.Machine},
			{nameof(GetEpicWinOnMachineTask), TaskNavigationPosition.Machine},
			{nameof(WinXTimesInGambleRoundsOnMachineTask), TaskNavigationPosition.Machine},
			{nameof(WinXTimesInGambleRoundsTask), TaskNavigationPosition.Machine},
			{nameof(PassXLevelsTask), TaskNavigationPosition.Machine},
			{ nameof(WinXTimesYFlashCashSymbolsTask), TaskNavigationPosition.Machine },
			{ nameof(WinXTimesFlashCashJackPotTask), TaskNavigationPosition.Machine },
			{ nameof(WinXTimesFlashCashTask), TaskNavigationPosition.Machine },
			{ nameof(SpinFastTask), TaskNavigationPosition.Machine },

			{ nameof(LoseXTimesInARawTask), TaskNavigationPosition.Machine },
			{ nameof(PlayBetTypeOrHigherTask), TaskNavigationPosition.Machine },
			{ nameof(GetBigWinOnMaxBetTask), TaskNavigationPosition.Machine },
			{ nameof(GetMegaWinOnMaxBetTask), TaskNavigationPosition.Machine },
			{ nameof(GetEpicWinOnMaxBetTask), TaskNavigationPosition.Machine },
			{ nameof(WinXTimesInARowTask), TaskNavigationPosition.Machine },
			{ nameof(WinXTimesInARowOnMachineTask), TaskNavigationPosition.Machine },
			{ nameof(WinXRespinsTask), TaskNavigationPosition.Machine },
			{ nameof(WinXRespinsOnMachineTask), TaskNavigationPosition.Machine },
		};

		public bool IsUnknown(TaskConfigDTO task)
		{
			return !_taskPositions.ContainsKey(task.Type);
		}

		public bool IsMachine(TaskConfigDTO task)
		{
			return !IsUnknown(task) && _taskPositions[task.Type] == TaskNavigationPosition.Machine;
		}

		/// <summary>
		/// Throws KeyNotFoundException for an unknown type; check IsUnknown first.
		/// </summary>
		public TaskNavigationPosition GetPosition(TaskConfigDTO task)
		{
			return _taskPositions[task.Type];
		}

		/// <summary>
		/// Returns an empty list for non-machine tasks or tasks with no params. Only "machineId"
		/// params that parse as long are kept, re-formatted through long.ToString, so " 42" becomes
		/// "42" and "abc" is dropped.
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
		/// On false, pos is still set to Games, so callers must check the return value before using
		/// pos.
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
				// No type in the table maps to LobbyInvites, so this branch is reached only if the
				// table gains such an entry.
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
					// LobbyScroll tasks such as treasures or bonuses send the player to the games
					// list.
					pos = LobbyPosition.Games;
					return true;
			}

			// Reached for PaymentPage and any other position with no lobby equivalent.
			return false;
		}
	}
}
