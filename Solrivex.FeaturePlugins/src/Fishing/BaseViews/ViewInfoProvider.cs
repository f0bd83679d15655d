using System;
using System.Collections.Generic;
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

		/// <summary>
		/// The table that pairs this plugin's view types with their scene package and scene name is
		/// not in the tree (nor are the packages), so no entry is listed.
		/// </summary>
		public IList<Tuple<Type, ViewInfo>> GetViewInfos()
		{
			return new List<Tuple<Type, ViewInfo>>();
		}
	}
}
