/*
 * Base for shader programs; GetTextureDefines picks the program defines a texture needs.
 */
namespace Pulse.Graphics
{
	abstract public class AbstractProgram : GraphicsObject,IProgram
	{
		protected AbstractProgram(IGraphicsDevice device)
			:base(device)
		{}

		public static ProgramDefines GetTextureDefines(Texture texture)
		{
			// Example: a premultiplied Alpha-format texture yields Texturing, PremultAlpha and
			// AlphaTexture, while a null texture yields Coloring alone.
			var defines = ProgramDefines.None;
			if (texture != null)
			{
				defines |= ProgramDefines.Texturing;
                if (texture.PremultipliedAlpha)
                    defines |= ProgramDefines.PremultAlpha;
				if (texture.Format == SurfaceFormat.Alpha)
					defines |= ProgramDefines.AlphaTexture;
			}
			else
			{
				defines |= ProgramDefines.Coloring;
			}
			return defines;
		}
	}
}
