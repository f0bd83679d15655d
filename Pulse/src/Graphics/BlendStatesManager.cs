/*
 * Caches blend states and fetches six common ones during construction. They exist before first
 * use, and later GetResource calls with the same descriptions return these same instances.
 */
using Pulse.Graphics.States;

namespace Pulse.Graphics
{
	public class BlendStatesManager : AbstractStatesManager<BlendState,BlendDescription>
	{
		public readonly BlendState Disabled;
		public readonly BlendState AlphaBlend;
		public readonly BlendState NonPremultAlphaBlend;
		public readonly BlendState DisabledWriteMaskNone;
		public readonly BlendState AdditiveBlend;
		public readonly BlendState NonPremultAdditiveBlend;

		public BlendStatesManager(IThreadEnvironment environment,
		                          IGraphicsDevice device)
			:base(environment,device)
		{
			// The base constructor has already created the lock and the dictionary, so GetResource
			// can be used here.
			Disabled = GetResource(BlendDescription.Disabled);
			AlphaBlend = GetResource(BlendDescription.AlphaBlend);
			NonPremultAlphaBlend = GetResource(BlendDescription.NonPremultAlphaBlend);
			DisabledWriteMaskNone = GetResource(BlendDescription.DisabledWriteMaskNone);
			AdditiveBlend = GetResource(BlendDescription.AdditiveBlend);
			NonPremultAdditiveBlend = GetResource(BlendDescription.NonPremultAdditiveBlend);
		}
	}
}
