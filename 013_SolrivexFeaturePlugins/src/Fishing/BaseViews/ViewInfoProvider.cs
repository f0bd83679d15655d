using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Fishing.BaseViews
{
	/// <summary>
	/// Adds nothing beyond the IViewInfoProvider contract; the constructor takes no dependencies.
	/// </summary>
	public class ViewInfoProvider : IViewInfoProvider
	{
		public ViewInfoProvider ()
		{
		}
	}
}
