using System;

namespace Pulse.Content
{
	/// <summary>
	/// Resource info for a TrueType glyph map that also says whether its glyphs are rendered with
	/// premultiplied alpha.
	/// </summary>
	public class TtfResourceInfo : ResourceInfo
	{
		public readonly bool PremultAlpha;

		public TtfResourceInfo(Type type, string name, bool premultAlpha)
			: base(type, name)
		{
			PremultAlpha = premultAlpha;
		}

		public override ResourceInfo NewInstance(string name)
		{
			return new TtfResourceInfo(Type, name, PremultAlpha);
		}
	}
}
