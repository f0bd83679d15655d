/*
 * Identifies tile icon factory kinds by explicit integer values 0, 1 and 3.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
	public enum TileIconFactoryType
	{
		StandaloneIconOnlyFactory = 0,
		BannerChildSupportFactory = 1,
		GameIconFactory = 3
	}
}
