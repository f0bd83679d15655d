namespace Pulse.Video
{
	/// <summary>
	/// Plain public fields with no checks. A TotalFrames of 0 means unknown, not an empty video.
	/// </summary>
	public class VideoDescription
	{
		/// <summary>
		/// Video frame format.
		/// </summary>
		public VideoFrameFormat FrameFormat;

		/// <summary>
		/// Video frame width.
		/// </summary>
		public uint FrameWidth;

		/// <summary>
		/// Video frame height.
		/// </summary>
		public uint FrameHeight;

		/// <summary>
		/// Total frames of video. If unknown, set to 0.
		/// </summary>
		public uint TotalFrames;

		/// <summary>
		/// Duration time for each frame = (1 / FrameRateSecs).
		/// </summary>
		public float FrameRate;
		
		/// <summary>
		/// Does alpha exist?
		/// </summary>
		public bool Alpha;
		
		/// <summary>
		/// Is the alpha premultiplied?
		/// </summary>
		public bool PremultAlpha;
		
		/// <summary>
		/// Frame buffer size.
		/// </summary>
		public Size FrameBufferSize;
	}
}
