namespace Pulse.Video
{
	/// <summary>
	/// Each chroma and alpha plane carries its own buffer size, apart from the inherited
	/// FrameBufferSize.
	/// </summary>
	public class VideoDescriptionYuv : VideoDescription
	{
		/// <summary>
		/// U chroma buffer size.
		/// </summary>
		public Size UBufferSize;

		/// <summary>
		/// V chroma buffer size.
		/// </summary>
		public Size VBufferSize;

		/// <summary>
		/// A alpha buffer size.
		/// </summary>
		public Size ABufferSize;

		/// <summary>
		/// UV texture coordinate scale.
		/// </summary>
		public Vector2D UvTexCoordScale;
	}
}
