namespace Solrivex.Features.ProgressiveJackpot
{
	/// <summary>
	/// The Russian notes say: open the jackpot popup from a campaign, show the jackpot win popup,
	/// and name the parameter that holds the win info.
	/// </summary>
	public static class ProgressiveJackpotConstants
	{
		public static class Actions
		{
			/// <summary>
			/// Открыть попап jackpot'a из кампании.
			/// </summary>
			public const string OpenProgressiveJackpotPopup = "open_progressive_jackpot_popup";

			/// <summary>
			/// Попап с сообщением о выигрыше jackpot'a.
			/// </summary>
			public const string WinPopup = "win_popup";
		}

		/// <summary>
		/// Names of the parameters passed along with actions.
		/// </summary>
		public static class Params
		{
			/// <summary>
			/// Имя параметра содержащего информацию о выиграном джекпоте.
			/// </summary>
			public const string WinInfo = "win_info";
		}
	}
}
