/*
 * Describes a tooltip rule that can be checked, shown and reset.
 */
namespace Solrivex.Machines.TurboWins.Tooltips
{
	internal interface IInfoTooltipRule
	{
		bool Shown { get; }

		void TryShowTooltip();

		bool TryApplyRule();

		void Reset();
	}
}
