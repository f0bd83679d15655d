namespace Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews
{
	public partial class ViewInfoProvider : Solrivex.Common.View.IViewInfoProvider
	{
		public ViewInfoProvider()
		{
		}

		/// <summary>
		/// The table that pairs this plugin's view types with their scene package and scene name
		/// is not in the tree (nor are the packages), so no entry is listed.
		/// </summary>
		public System.Collections.Generic.IList<System.Tuple<System.Type, Solrivex.Common.View.ViewInfo>> GetViewInfos()
		{
			return new System.Collections.Generic.List<System.Tuple<System.Type, Solrivex.Common.View.ViewInfo>>();
		}
	}
}
