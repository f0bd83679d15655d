/*
 * Extends the inbox item view contract with a single OkBtn button node.
 */
namespace Solrivex.FeaturePlugins.CashInVegas.UI {
	public interface ICashInVegasInboxView : Solrivex.Features.Inapps.UI.IInBoxItemView {
		Pulse.Scene.ButtonNode OkBtn { get; }
	}
}
