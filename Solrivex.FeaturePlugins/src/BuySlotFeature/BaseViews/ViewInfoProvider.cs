/*
 * Maps BuySlotFeature view types to their scenes: the left panel view to sceneLeft in
 * BuySlotFeature_panel.zip, the buy popup view to sceneBuyPopup in BuySlotFeaturePopups.zip, both
 * with undefined aspect; each call returns a new list.
 */
using System;
using Solrivex.Common.View;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.BuySlotFeature.BaseViews
{
	public class ViewInfoProvider : IViewInfoProvider
	{
		public IList<Tuple<Type, ViewInfo>> GetViewInfos()
		{
			var res = new List<Tuple<Type, ViewInfo>>();
			res.Add(new Tuple<Type, ViewInfo>(typeof(BuySlotFeature_panelLeftViewBase), new ViewInfo("Features/BuySlotFeature/BuySlotFeature_panel.zip", "sceneLeft", Solrivex.Common.View.AspectType.Undefined)));
			res.Add(new Tuple<Type, ViewInfo>(typeof(BuySlotFeaturePopupsBuyPopupViewBase), new ViewInfo("Features/BuySlotFeature/BuySlotFeaturePopups.zip", "sceneBuyPopup", Solrivex.Common.View.AspectType.Undefined)));
			return res;
		}
	}
}
