/*
 * Plugs the buzzer booster into the tile scroll. It supplies the icon factory and builds a
 * BuzzerBoosterIcon view for every TileIconBuzzerBooster. For other icon types it returns null.
 * UpdateIfCan accepts any new model without looking at it or at the current views.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.Services;
using Solrivex.Common.View;
using Solrivex.Features.Common.GameIconsScroll;
using Pulse.Scene;

namespace Solrivex.Features.BuzzerBooster.UI
{
	public class BuzzerBoosterPlugin : ITileScrollPlugin
	{
		/// <summary>
		/// An empty handler is attached from the start, so the event can be raised without a null
		/// check; nothing in this class raises it.
		/// </summary>
		public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = e => { };

		private readonly IClientProperties _clientProperties;
		private readonly IBuzzerBoosterService _buzzerBoosterService;
		private readonly IViewFactory _viewFactory;

		public BuzzerBoosterPlugin(IClientProperties clientProperties, IBuzzerBoosterService buzzerBoosterService, IViewFactory viewFactory)
		{
			_clientProperties = clientProperties;
			_buzzerBoosterService = buzzerBoosterService;
			_viewFactory = viewFactory;
		}

		public ITileIconFactory CreateIconFactory()
		{
			// A new factory is built on each call, and it reads the service state whenever it
			// creates an icon.
			return new BuzzerBoosterIconFactory(_clientProperties, _buzzerBoosterService);
		}

		public bool UpdateIfCan(TileModel newModel, List<BaseNode> currentViews)
		{
			return true;
		}

		public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
		{
			// Only this plugin's own icon type gets a view; other icons get null.
			if (tileIcon is TileIconBuzzerBooster)
			{
				return _viewFactory.CreateView<BuzzerBoosterIcon>();
			}

			return null;
		}
	}
}
