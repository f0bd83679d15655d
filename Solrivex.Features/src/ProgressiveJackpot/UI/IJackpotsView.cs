/*
 * View surface for the three jackpot tiers. Each tier has a value text node, a boosted node with
 * multiplier text, and calls that show or hide its multiplier. Every show and hide call takes a
 * marshal flag that defaults to true.
 */
using Pulse.Scene;

namespace Solrivex.Features.ProgressiveJackpot.UI
{
	public interface IJackpotsView
	{
		BitmapTextNode MinorValue { get; }

		BitmapTextNode MajorValue { get; }

		BitmapTextNode GrandValue { get; }

		Node MinorBoosted { get; }

		BitmapTextNode MinorBoostedMultiplierText { get; }

		Node MajorBoosted { get; }

		BitmapTextNode MajorBoostedMultiplierText { get; }

		Node GrandBoosted { get; }

		BitmapTextNode GrandBoostedMultiplierText { get; }

		void MinorBoosted_show_multiplier_Sync(bool marshal = true);

		void MinorBoosted_hide_multiplier_Sync(bool marshal = true);

		void MajorBoosted_show_multiplier_Sync(bool marshal = true);

		void MajorBoosted_hide_multiplier_Sync(bool marshal = true);

		void GrandBoosted_show_multiplier_Sync(bool marshal = true);

		void GrandBoosted_hide_multiplier_Sync(bool marshal = true);
	}
}
