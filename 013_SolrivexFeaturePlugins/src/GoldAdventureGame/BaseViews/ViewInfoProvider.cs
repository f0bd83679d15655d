namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class ViewInfoProvider : Solrivex.Common.View.IViewInfoProvider
	{
		/// <summary>
		/// Empty constructor; this part of the class adds no view info of its own.
		/// </summary>
		public ViewInfoProvider()
		{
		}
	}
}
