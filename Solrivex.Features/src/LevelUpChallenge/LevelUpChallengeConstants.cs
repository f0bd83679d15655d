/*
 * Groups the level-up challenge string constants: the feature name, purchase item type, bundle
 * name, action names and dotted client property keys.
 */
namespace Solrivex.Features.LevelUpChallenge
{
	public static class LevelUpChallengeConstants
	{
		public const string FeatureName = "levelUpChallenge";
		public const string PurchaseItemType = "level_up_lotto_game";
		public const string DownloadableBundleName = "LevelUpChallenge";

		/// <summary>
		/// Two action names, one for the lotto and one for recovery.
		/// </summary>
		public static class Actions
		{
			public const string LottoAction = "level_up_challenge_lotto";
			public const string RecoveryAction = "recovery_level_up_challenge";
		}

		/// <summary>
		/// Each key starts with features.levelUpChallenge, built from the FeatureName value, and
		/// ends with the setting name.
		/// </summary>
		public static class ClientProperties
		{
			public const string Enabled = "features.levelUpChallenge.enabled";

			public const string BetToastSpinInterval = "features.levelUpChallenge.betToastSpinInterval";

			public const string IndicatorToastDuration = "features.levelUpChallenge.indicatorToastDuration";

			public const string IndicatorToastMinutesLeft = "features.levelUpChallenge.indicatorToastMinutesLeft";
		}
	}
}
