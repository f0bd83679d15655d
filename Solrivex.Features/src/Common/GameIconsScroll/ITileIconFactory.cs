/*
 * Declares a typed factory that adds or creates icons for tile pages.
 */
namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface ITileIconFactory
	{
		TileIconFactoryType FactoryType { get; }
		bool AddIcon(TilePage page);
		TileIconBase CreateIcon(TilePage page);
	}
}
