/*
 * Scene node for the video popup, created on the root node's game and content manager. The
 * controller passes the video node to it through SetVideo.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Util.Techno.UI.Buttons;
using Solrivex.Common.Util.Techno.UI.Dims;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.Lobby.Lobby.MachineVideo
{
    public class VideoPopup : Node
    {
        public VideoPopup(Node root)
            : base(root.Game, root.ContentManager)
        { }

        public void SetVideo(Node machineVideo)
        {
        }
    }
}
