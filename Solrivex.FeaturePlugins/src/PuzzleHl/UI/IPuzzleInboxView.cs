/*
 * An inbox item view that adds a text node for an amount.
 */
using Solrivex.Features.Inapps.UI;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.PuzzleHl.UI
{
	public interface IPuzzleInboxView : IInBoxItemView
	{
		BitmapTextNode Amount { get; }
	}
}
