/*
 * A tile scroll plugin supplies its own icon factory, creates views for its icons and signals when
 * an update is needed.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Features.Common.GameIconsScroll
{
	public interface ITileScrollPlugin
	{
		ITileIconFactory CreateIconFactory();
		bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews);
		Node CreateViewForIcon(TileIconBase tileIcon, TilePage page);

		event Action<TileScrollPluginUpdateParameters> UpdateNeeded;
	}
}
