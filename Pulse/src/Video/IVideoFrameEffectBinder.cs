/*
 * Chooses an effect type for a video description and sets that effect up for each frame.
 */
using System;

using Pulse.Graphics;

namespace Pulse.Video
{
  public interface IVideoFrameEffectBinder
  {
    Type Description2EffectType(VideoDescription description);
      void SetupEffect(Effect effect, VideoFrame frame);
  }
}
