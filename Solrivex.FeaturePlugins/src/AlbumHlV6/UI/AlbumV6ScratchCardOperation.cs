/*
 * Runs the V6 scratch-card popup as a popup operation with no result value. The scratch game info
 * and updated user given to the constructor are held until OnCreated, which hands them to the
 * controller's Setup.
 */
using Solrivex.Common.Controllers;
using Solrivex.Common.Operations;
using Solrivex.Common.Util;
using Solrivex.Features.Common.ExecutionWrappers;
using Solrivex.Network.Api.Album.Dto;
using Solrivex.Network.Api.Common.Dto;
using Solrivex.FeaturePlugins.AlbumHl;
using Solrivex.FeaturePlugins.AlbumHlV6.ClientEvents;

namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumV6ScratchCardOperation : PopupOperation<AlbumV6ScratchCardController, AlbumV6ScratchCardView, VoidType>
    {
        private readonly ScratchGameInfoDTO _scratchInfo;
        private readonly UpdatedUserDTO _updatedUser;
        private readonly IAlbumV6ClientEvents _albumClientEvents;

        public AlbumV6ScratchCardOperation(ScratchGameInfoDTO scratchInfo, UpdatedUserDTO updatedUser,
            IOperationContext context, IControllerFactory controllerFactory, IAlbumV6ClientEvents albumClientEvents) : base(context, controllerFactory)
        {
            _scratchInfo = scratchInfo;
            _updatedUser = updatedUser;
            _albumClientEvents = albumClientEvents;
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Controller.Setup(_scratchInfo, _updatedUser);
        }

        public override bool HandleBackKey()
        {
            // The back key is always consumed. Before completion, it reports the Closed event for
            // the scratch-card popup and then completes the operation; once completed, it does
            // nothing more.
            if (!IsCompleted)
            {
                _albumClientEvents.PopupEvent(AlbumV6PopupName.ScratchCard, AlbumV6PopupEventValue.Closed);
                this.Complete(VoidType.Value);
            }
            return true;
        }

        protected override bool ManualAnimation => true;
        protected override bool ManualFogging => true;
    }
}
