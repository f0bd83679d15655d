/*
 * Turns the parallel projection rectangle into four floats: x scale, y scale, x offset and y
 * offset. Y is flipped so the rectangle's top edge maps to +1.
 */
#pragma warning disable 1591

namespace Pulse.Internal.OpenGL.States {
	public class OpenGlProjectionState : Graphics.States.ProjectionState {
		internal float[] Projection;

		public OpenGlProjectionState(Graphics.States.ProjectionDescription description)
			: base(description) {
			var pp = description.ParallelProjection;
			Projection = CalcParallelProj(pp.X, pp.X + pp.Width, pp.Y + pp.Height, pp.Y);
		}

		/// <summary>
		/// With X 0, Y 0 and size 800x600, this gives 0.0025, -1/300, -1 and 1. So x 0..800 maps to
		/// -1..1 and y 0..600 maps to 1..-1. A zero width or height yields infinite or NaN entries.
		/// </summary>
		static float[] CalcParallelProj(float left, float right, float bottom, float top) {
			var matrix = new float[4];

			var height = (top - bottom);
			var width = (right - left);
			matrix[0] = (2.0f / width);
			matrix[1] = (2.0f / height);
			matrix[2] = -(right + left) / width;
			matrix[3] = -(top + bottom) / height;

			return matrix;
		}
	}
}


#pragma warning restore
