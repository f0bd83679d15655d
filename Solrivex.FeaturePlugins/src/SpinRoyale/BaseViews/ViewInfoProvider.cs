/*
 * Supplies the view system with four pairs, each joining a SpinRoyale view base type to the bundle
 * path, scene name and aspect types it is loaded from. A new list is built on each call.
 */
using System.Collections.Generic;
using System;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.SpinRoyale.BaseViews {
    public class ViewInfoProvider : IViewInfoProvider {
        public IList<Tuple<Type, ViewInfo>> GetViewInfos() {
            var viewInfos = new List<Tuple<Type, ViewInfo>>();
            
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof(SpinRoyale_panel_oldViewBase), new ViewInfo("Features/SpinRoyale/SpinRoyale_panel_old.zip", "scene", new AspectType[] { AspectType.Undefined })));
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof(SpinRoyale_panelViewBase), new ViewInfo("Features/SpinRoyale/SpinRoyale_panel.zip", "scene", new AspectType[] { AspectType.Undefined })));
            // The last three entries share SpinRoyale_panel.zip and differ only in scene name, so
            // one bundle serves several views. The old panel uses its own zip, and every entry
            // lists only AspectType.Undefined.
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof(SpinRoyale_panelIndicatorTooltipViewBase), new ViewInfo("Features/SpinRoyale/SpinRoyale_panel.zip", "sceneIndicatorTooltip", new AspectType[] { AspectType.Undefined })));
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof(SpinRoyale_panelLeftArrowBtnViewBase), new ViewInfo("Features/SpinRoyale/SpinRoyale_panel.zip", "sceneLeftArrowBtn", new AspectType[] { AspectType.Undefined })));
            return viewInfos;
        }
    }
}
