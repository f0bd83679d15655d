/*
 * A tooltip rule with setup, teardown, show, apply and reset steps.
 */
namespace Solrivex.Common.UI.Tooltips
{
	public interface IInfoTooltipRule
	{
		bool Shown { get; }

		void Initialize();
		void Deinitialize();
		void TryShowTooltip();
		bool TryApplyRule();
		void Reset();
	}
}
