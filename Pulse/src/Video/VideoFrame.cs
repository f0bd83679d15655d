namespace Pulse.Video
{
	public abstract class VideoFrame
	{
		public int FrameNumber { get; set; }

		// Video data as OpenGL texture.
		public Pulse.Graphics.Texture2D FrameTexture { get; set; }

		/// <summary>
		/// The protected constructor lets only subclasses create frames.
		/// </summary>
		protected VideoFrame()
		{
		}
	}
}
