/*
 * Turns a runtime Type into a call of the matching generic Function<T> on an IGenericFunctions
 * implementation, so callers can reach typed code from a Type array.
 */
using System;

namespace Pulse
{
	public static class Type2Generic
	{
		public static TResult Process<TContext, TResult>(Type[] types, TContext context, IGenericFunctions<TContext, TResult> functions)
		{
			// Only types[0] is used. An empty array selects the non-generic Function, and a type
			// outside the eight listed throws NotImplementedException.
			if(types.Length == 0)
				return functions.Function(context);

			Type type = types[0];

			if(type == typeof(bool))
				return functions.Function<bool>(context);
			else if(type == typeof(int))
				return functions.Function<int>(context);
			else if(type == typeof(float))
				return functions.Function<float>(context);
			else if(type == typeof(Color))
				return functions.Function<Color>(context);
			else if(type == typeof(Vector2D))
				return functions.Function<Vector2D>(context);
			else if(type == typeof(Size))
				return functions.Function<Size>(context);
			else if(type == typeof(Rectangle))
				return functions.Function<Rectangle>(context);
			else if(type == typeof(string))
				return functions.Function<string>(context);
			else 
				throw new NotImplementedException();
		}
	}
}
