/*
 * Controls the use-joker popup. Initialization wires the OK button to CloseClicked, and start logs
 * the display and shows the popup. Closing logs the close and completes the operation. The back
 * key reaches the same close path through the popup operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Common.Services;
using System.Net.Http;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.UI;
using Solrivex.Features;
using Solrivex.Features.TopPanel;
using Solrivex.Network;
using Solrivex.Network.Api.Album;
using Solrivex.Shared.Utils;
using MetroLog;
using Newtonsoft.Json;
using Pulse;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumV6UseJokerPopupController : OperationControllerBase<AlbumV6UseJokerPopupOperation, AlbumV6UseJokerPopupView>
    {
	private readonly IAlbumV6ClientEvents _albumClientEvents;

	public AlbumV6UseJokerPopupController(AlbumV6UseJokerPopupView view, AlbumV6UseJokerPopupOperation operation, IAlbumV6ClientEvents albumClientEvents) : base(view, operation)
	{
	    _albumClientEvents = albumClientEvents;
	}

	protected override void OnInitialize()
	{
	    base.OnInitialize();

	    SetupActionEventHandler(h => View.okBtnClicked += h, h => View.okBtnClicked -= h, CloseClicked);
	}

	protected override void OnStart()
	{
	    base.OnStart();
	    _albumClientEvents.PopupEvent(AlbumV6PopupName.UseJoker, AlbumV6PopupEventValue.Displayed);

	    View.Modes_show();
	}

	/// <summary>
	/// The IsCompleted guard means that a second press, or OK and back together, logs Closed and
	/// completes only once.
	/// </summary>
	public void CloseClicked()
	{
	    if (!Operation.IsCompleted)
	    {
		_albumClientEvents.PopupEvent(AlbumV6PopupName.UseJoker, AlbumV6PopupEventValue.Closed);
		Operation.Complete(VoidType.Value);
	    }
	}
    }
}
