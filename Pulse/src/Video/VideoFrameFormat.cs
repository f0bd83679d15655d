/*
 * Lists the colour formats of a video frame; Rgb is zero, so it is the enum's default.
 */
namespace Pulse.Video
{
  public enum VideoFrameFormat
  {
    Rgb = 0,
    Yuv
  }
}
