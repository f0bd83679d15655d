/*
 * Contract for the jackpot manager: initialization, an entry point for pushing a new user jackpot
 * state, and read access to the shared jackpot state, the user's state and the current prize, with
 * an event for changes to each of them. Through IRefreshSupport it can also be refreshed. The file
 * also holds the action names for refreshing and rewarding the jackpot, and the jackpot status
 * values with their Description strings.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Services;
using Solrivex.Network.Api.Slots.Dto;

namespace Solrivex.Features.Jackpot
{
	public interface IJackpotManager : IRefreshSupport
	{
		Task Initialize();

		void UpdateUserJackpotState(UserJackpotStateDto jackpotInfo);

		JackpotStateResponse JackpotState { get; }

		UserJackpotStateDto UserJackpotState { get; }

		double CurrentPrize { get; }

		event Action<UserJackpotStateDto> UserJackpotStateChanged;

		event Action<JackpotStateResponse> JackpotStateChanged;

		event Action<double> JackpotPrizeChanged;
	}

	public static class JackpotConstants
	{
		public static class Actions
		{
			/// <summary>
			///     Обновить информацию о текущем статусе джекпота в связи с изменением прогресса группы.
			/// </summary>
			public const string RefreshJackpotAction = "refresh_jackpot";

			/// <summary>
			///     Вручить джекпот.
			/// </summary>
			public const string JackpotRewardAction = "jackpot_reward";
		}
	}

	public enum JackpotStatus
	{
		[Solrivex.Shared.Utils.Description("in_progress")]
		InProgress,

		[Solrivex.Shared.Utils.Description("completed")]
		Completed,
	}
}
