/*
 * Drives the album info popup. It reports a displayed event, wires the view's close, back and next
 * buttons to handlers that report matching popup events, and starts the view's show mode. Only the
 * close button ends the popup, by completing its operation.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6InfoController : OperationControllerBase<AlbumV6InfoOperation, AlbumV6InfoView>
  {
    private readonly IAlbumV6Manager _albumManager;
    private readonly IAlbumV6ClientEvents _albumClientEvents;

    public AlbumV6InfoController(AlbumV6InfoView view, AlbumV6InfoOperation operation, IAlbumV6Manager albumManager, IAlbumV6ClientEvents albumClientEvents)
      : base(view, operation)
    {
      _albumManager = albumManager;
      _albumClientEvents = albumClientEvents;
    }

    protected override void OnInitialize()
    {
      // The displayed event is sent before base initialization and before any button handler is
      // attached.
      _albumClientEvents.PopupEvent(AlbumV6PopupName.Info, AlbumV6PopupEventValue.Displayed);
      base.OnInitialize();
      // Each registration passes both an attach lambda and a detach lambda for the same view
      // event.
      SetupActionEventHandler(act => View.closeBtnClicked += act, act => View.closeBtnClicked -= act, CloseClicked);
      SetupActionEventHandler(act => View.backClicked += act, act => View.backClicked -= act, BackClicked);
      SetupActionEventHandler(act => View.nextClicked += act, act => View.nextClicked -= act, NextClicked);

      View.Modes_show();
    }

    /// <summary>
    /// Back and next report an event but leave the operation running.
    /// </summary>
    private void BackClicked()
    {
      _albumClientEvents.PopupEvent(AlbumV6PopupName.Info, AlbumV6PopupEventValue.PrevInfo);
    }

    private void NextClicked()
    {
      _albumClientEvents.PopupEvent(AlbumV6PopupName.Info, AlbumV6PopupEventValue.NextInfo);
    }

    private void CloseClicked()
    {
      _albumClientEvents.PopupEvent(AlbumV6PopupName.Info, AlbumV6PopupEventValue.Closed);
      // Completing with VoidType.Value ends the popup, which carries no result.
      Operation.Complete(VoidType.Value);
    }
  }
}
