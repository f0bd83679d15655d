/*
 * Popup view that shows a machine's video by placing the given node under the base view's movie
 * holder.
 */
using Solrivex.BaseViews.Popups;
using Pulse.Scene;

namespace Solrivex.Features.MachineVideo
{
    public class VideoPopup : PopupsPopupsComingSoonMovieViewBase
    {
        public VideoPopup(Node root) : base(root)
        {
        }

        public void SetVideo(Node machineVideo)
        {
            _movieHolder.AddChild(machineVideo);
        }
    }
}
