/*
 * Extends a raw frame with pointers to the U, V and alpha planes.
 */
using System;

namespace Pulse.Video
{
    public class VideoFrameYuvRaw: VideoFrameRaw
    {
        public IntPtr UBuffer { get; set; }

        public IntPtr VBuffer { get; set; }

        public IntPtr ABuffer { get; set; }
    }
}
