/*
 * Declares a chip collect view whose two methods both take a usePiggy flag, so callers pass it to
 * each.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.UI {
	public interface ICashInVegasChipCollectView {
		void SetChipType(Solrivex.FeaturePlugins.CashInVegas.ChipType chipType, bool usePiggy);
		void AnimateCollect(bool usePiggy);
	}
}
