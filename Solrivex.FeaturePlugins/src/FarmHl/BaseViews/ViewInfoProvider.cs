/*
 * Maps a view name to the info type that pairs the FarmHL panel view with its controller; only one
 * name is registered.
 */
using System;

using Autofac;
using Facebook.CoreKit;
using MetroLog;
using Pulse;
using Pulse.Scene;

using Solrivex.Common.Utils;
using Solrivex.Common.View;
using Solrivex.Common.Controls;
using Solrivex.Common.Display.HUD;

using Solrivex.FeaturePlugins.FarmHl.BaseViews;
using Solrivex.FeaturePlugins.FarmHl.Events;
using Solrivex.Common.Network.Messaging;

namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
    /// <summary>
    /// Provider class that contains information about registered views. 
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        public System.Type GetViewType(String viewName)
        {
			switch(viewName)
            {
                case "FarmHL_panelView":
                    return typeof(ActiveViewInfo<FarmHL_panelView,FarmHL_panelController>);
                default:
                    // Matching is exact and case-sensitive, so a null, misspelled or differently
                    // cased name lands here and throws a plain Exception.
                    throw new Exception("View name not registered: " + viewName);
            }
        }
    }
}
