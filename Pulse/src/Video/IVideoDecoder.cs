using System;

namespace Pulse.Video
{
  /// <summary>
  /// Interface for decoding videos.
  /// </summary>
  public interface IVideoDecoder : IDisposable
  {
    /// <summary>
    /// Decode one frame.
    /// </summary>
    /// <param name="frameNumber">The frame number.</param>
    /// <returns>A VideoFrameRaw object.</returns>
    VideoFrameRaw DecodeFrame(int frameNumber);

    /// <summary>
    /// Gets the description.
    /// </summary>
    VideoDescription Description { get; }
  }
}
