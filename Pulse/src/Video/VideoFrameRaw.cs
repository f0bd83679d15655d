/*
 * Pairs a frame number with a pointer to its decoded pixel buffer.
 */
using System;

namespace Pulse.Video
{
    public class VideoFrameRaw
    {
        public int FrameNumber { get; set; }

        public IntPtr FrameBuffer { get; set; }
    }
}
