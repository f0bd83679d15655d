/*
 * The outcomes a no-drops popup can return: closed, buy or go spin.
 */
namespace Solrivex.FeaturePlugins.Plinko.UI
{
	public enum NoDropsPopupResult
	{
		Closed,
		Buy,
		GoSpin,
	}
}
