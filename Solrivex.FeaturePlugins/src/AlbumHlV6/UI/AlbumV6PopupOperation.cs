/*
 * Runs the main V6 album popup as a popup operation with no result value. It keeps the pack type
 * given at construction until OnCreated passes it to the controller, and it handles the back key
 * itself.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    [SuspendAll]
    public class AlbumV6PopupOperation : PopupOperation<AlbumV6PopupController, AlbumV6PopupView, VoidType>
    {
        private readonly IAlbumV6ClientEvents _albumClientEvents;
        private string _packType;

        public AlbumV6PopupOperation(string packType, IOperationContext context, IControllerFactory controllerFactory, IAlbumV6ClientEvents albumClientEvents) : 
            base(context, controllerFactory)
        {
            _albumClientEvents = albumClientEvents;
            _packType = packType;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Controller.CollectedPackType = _packType;
        }

        public override bool HandleBackKey()
        {
            // While the controller reports a joker in use, the back key is consumed and the popup
            // stays open.
            if (Controller.IsUsingJoker) return true;
            if (!IsCompleted)
            {
                this.Complete(VoidType.Value);
                _albumClientEvents.PopupEvent(AlbumV6PopupName.MainPopup, AlbumV6PopupEventValue.Closed, null);
                // The celebration task is not awaited, so HandleBackKey returns true at once.
                Controller.CelebrateWithFriendsIfNeeded().ConfigureAwait(false);
            }
            return true;
        }

        protected override bool ManualAnimation => true;
    }
}
