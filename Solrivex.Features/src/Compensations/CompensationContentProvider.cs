/*
 * Collects string constants shared by code-behind and descriptor methods for compensations, plus
 * two enums whose members map to strings through Description attributes. The constants cover
 * action names, inbox query parameters, a client property key, scene type keys and a trigger
 * parameter. CompensationDisplayType selects single or multi presentation, while CurrencyType
 * names the reward currencies a compensation can carry. Several member names differ from their
 * strings, so conversions should go through the attributes rather than the member names.
 */
using System;
using Solrivex.Common.Logging;
using Solrivex.Features.Common.BundleItems;
using Solrivex.Features.Compensations.UI;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.Shared.Utils;
using Pulse.Scene;
using MetroLog;
using Solrivex.Features.Common;

namespace Solrivex.Features.Compensations
{
	/// <summary>
	/// Some constants to be used both with code-behind and descriptor methods.
	/// </summary>
	public static class CompensationConstants
	{
		public static class Actions
		{
			public const string Compensation = "compensation";
			public const string UpdateAndShowCompensation = "updateAndShowCompensation";
			public const string AutoCollectCompensations = "autoCollectCompensations";
		}

		/// <summary>
		///     Query parameters for inbox compensation items.
		/// </summary>
		public static class Params
		{
			/// <summary>
			/// Key strings differ from some constant names: Duration holds durationMs and
			/// AnimationDelay holds anim_delay.
			/// </summary>
			public const string MachineId = "machineId";
			public const string Duration = "durationMs";
			public const string ShowOnLogin = "showOnLogin";
			public const string Round = "round";
			public const string AnimationDelay = "anim_delay";
		}

		public static class Properties
		{
			/// <summary>
			/// A dotted client property key, unlike the flat names in the other groups.
			/// </summary>
			public const string EnableContinuesOnLogin = "compensation.continuesOnLogin.enable";
		}

		public static class SceneTypes
		{
			/// <summary>
			/// All scene type keys share the compensation. prefix.
			/// </summary>
			public const string SinglePopup = "compensation.singlePopup";
			public const string SingleInbox = "compensation.singleInbox";
			public const string Item = "compensation.item";
		}

		public static class TriggerParams
		{
			public const string ReturnTrueIfAnyCompensationProcessed = "returnTrueIfAnyCompensationProcessed";
		}
	}

	/// <summary>
	/// Display mode whose Description strings are single and multi.
	/// </summary>
	public enum CompensationDisplayType
	{
		[Description("single")]
		Single,
		[Description("multi")]
		Multi
	}

	/// <summary>
	/// Description holds each currency's string form and is the value to compare, not the member
	/// name.
	/// </summary>
	public enum CurrencyType
	{
		[Description( "coins" )]
		Coins,

		[Description( "bcv" )]
		Bcv,

		[Description( "usd" )]
		Usd,

		[Description( "contest_booster" )]
		ContestBooster,

		/// <summary>
		/// XpBooster carries both a Description and a Label, so code reading Label sees
		/// experience_booster rather than xp_booster.
		/// </summary>
		[Description( "xp_booster" )]
		[Label( "experience_booster" )]
		XpBooster,

		/// <summary>
		/// WheelSpins maps to free_spins while FreeSpins maps to machine_free_spins, so a
		/// name-based lookup of free_spins would pick the wrong member.
		/// </summary>
		[Description( "free_spins" )]
		WheelSpins,

		[Description( "machine_free_spins" )]
		FreeSpins,

		/// <summary>
		/// May be sent instead of free spins to indicate that we use current premium offer. Not available now.
		/// </summary>
		[Description( "choose_free_spin" )]
		[Label( "choose_free_spin_send" )]
		ChooseFreeSpins,

		/// <summary>
		/// Feature currencies follow; several differ from their strings, e.g. GalacticAdventureGems
		/// maps to galactic_adventure_chips and XmasTokens to xmas_hl_tokens.
		/// </summary>
		[Description("cash_in_vegas_chips")]
		CashInVegasChips,

		[Description("turbo_wins_booster")]
		TurboWinBooster,

		[Description("winter_hl_chips")]
		WinterHeadline,

		/// <summary>
		/// BuzzerBooster's string ends in _config rather than a currency word.
		/// </summary>
		[Description("buzzer_booster_config")]
		BuzzerBooster,

		[Description("race_to_ace_attempt")]
		RaceToAceFreeAttempt,

		[Description("gabys_chips")]
		GabysPlace,

		[Description("fantastic_race_chips")]
		FantasticRace,

		[Description("g_reels")]
		GReels,

		[Description("album_hl_packs")]
		AlbumHlPacks,

		[Description("pirates_hl_currency")]
		PiratesHlCurrency,

		[Description("xmas_hl_tokens")]
		XmasTokens,

		[Description("halloween_hl_chips")]
		HalloweenChips,

		[Description("ruby_rush_rubies")]
		RubyRushRubies,

		[Description("galactic_adventure_chips")]
		GalacticAdventureGems,

		[Description("xmas_magic_chips")]
		XmasMagic,

		[Description("candy_land_magic_chips")]
		CandylandMagic,

		/// <summary>
		/// Enum values are implicit, so inserting a member mid-list shifts the integer value of
		/// every member after it.
		/// </summary>
		[Description("fishing_hl_hooks")]
		Fishing
	}
}
