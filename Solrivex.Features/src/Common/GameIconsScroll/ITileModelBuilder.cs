/*
 * Declares building a TileModel from icon factories and producing a model with one icon removed.
 */
using System.Collections.Generic;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface ITileModelBuilder
	{
		TileModel CreateTileModel(List<ITileIconFactory> factories, bool isFavoriteGames );
		TileModel RemoveIconFromModel(TileModel tileModel, TileIconBase iconToRemove);
	}
}
