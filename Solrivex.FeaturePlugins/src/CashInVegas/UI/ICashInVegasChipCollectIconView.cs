/*
 * Declares a chip collect icon view with a single parameterless void method, Modes_anim.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.UI {
	public interface ICashInVegasChipCollectIconView {
		void Modes_anim();
	}
}
