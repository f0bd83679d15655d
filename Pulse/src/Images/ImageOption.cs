/*
 * Decoding options: OutWidth and OutHeight only matter when Scale is set, and the default leaves
 * scaling off.
 */
namespace Pulse.Images
{
    public struct ImageOption
    {
        public bool Scale;
        public int OutWidth;
        public int OutHeight;

		public static readonly ImageOption DefaultImageOption = new ImageOption
		{
			Scale = false,
		};
    }
}
