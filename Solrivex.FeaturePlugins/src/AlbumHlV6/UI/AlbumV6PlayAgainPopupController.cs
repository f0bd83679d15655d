/*
 * Controller for the play-again popup. It reports the popup as displayed and ends it through
 * CloseClicked, which both the OK button and the operation's back key call.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
  public class AlbumV6PlayAgainPopupController : OperationControllerBase<AlbumV6PlayAgainPopupOperation, AlbumV6PlayAgainPopupView>
  {
    private readonly IAlbumV6ClientEvents _albumClientEvents;

    public AlbumV6PlayAgainPopupController(AlbumV6PlayAgainPopupView view, AlbumV6PlayAgainPopupOperation operation, IAlbumV6ClientEvents albumClientEvents)
      : base(view, operation)
    {
      _albumClientEvents = albumClientEvents;
    }

    protected override void OnInitialize()
    {
      base.OnInitialize();
      // The displayed event is sent after base initialization and before the OK handler is
      // attached.
      _albumClientEvents.PopupEvent(AlbumV6PopupName.PlayAgain, AlbumV6PopupEventValue.Displayed);
      SetupActionEventHandler(act => View.okBtnClicked += act, act => View.okBtnClicked -= act, CloseClicked);
    }

    public void CloseClicked()
    {
      // The completion guard stops the OK button and the back key from each sending a closed event
      // and completing twice.
      if (!Operation.IsCompleted)
      {
        _albumClientEvents.PopupEvent(AlbumV6PopupName.PlayAgain, AlbumV6PopupEventValue.Closed);
        Operation.Complete(VoidType.Value);
      }
    }
  }
}
