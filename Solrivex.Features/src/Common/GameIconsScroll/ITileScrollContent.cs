/*
 * Declares a tile scroll content source that builds models, tries in-place updates of current
 * views, and creates icon views.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface ITileScrollContent
	{
		TileModel CreateTileModel( bool isFavoriteGames );
		bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews, TileModel currentModel);
		Node CreateViewForIcon(TileIconBase icon, TilePage page);

		event Action<TileScrollPluginUpdateParameters> UpdateNeeded;
	}
}
