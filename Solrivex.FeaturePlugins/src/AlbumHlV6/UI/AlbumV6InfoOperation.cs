/*
 * Info popup operation that answers the device back key by closing the popup, reporting the same
 * closed event as the close button.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6InfoOperation : PopupOperation<AlbumV6InfoController, AlbumV6InfoView, VoidType>
  {
    private readonly IAlbumV6ClientEvents _albumClientEvents;

    public AlbumV6InfoOperation(IOperationContext context, IControllerFactory controllerFactory, IAlbumV6ClientEvents albumClientEvents)
      : base(context, controllerFactory)
    {
      _albumClientEvents = albumClientEvents;
    }

    public override bool HandleBackKey()
    {
      // The guard stops a back press after completion from sending a second closed event.
      // Returning true marks the key as handled in both cases.
      if (!IsCompleted)
      {
        _albumClientEvents.PopupEvent(AlbumV6PopupName.Info, AlbumV6PopupEventValue.Closed);
        Complete(VoidType.Value);
      }
      return true;
    }
  }
}
