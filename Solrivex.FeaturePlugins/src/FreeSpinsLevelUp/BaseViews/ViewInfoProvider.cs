/*
 * Maps each of six FreeSpinsLevelUp view base types to a ViewInfo that names one shared zip
 * archive, a scene name that differs per type, and a single aspect value. Each call to
 * GetViewInfos builds the whole list anew, so there is no cached state.
 */
using Solrivex.Common.View;
using System;
using System.Collections.Generic;

namespace Solrivex.FeaturePlugins.FreeSpinsLevelUp.BaseViews
{
    public class ViewInfoProvider : IViewInfoProvider
    {
        /// <summary>
        /// Each call returns a fresh mutable list in the order the entries are added: banner, end
        /// popup, inbox, inbox tooltip, indicator, start popup.
        /// </summary>
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            var ret = new List<Tuple<Type, ViewInfo>>();

            // The archive path is repeated as a literal in all six entries, so moving the archive
            // means editing each one. Every aspect array holds only AspectType.Undefined.
            ret.Add(new Tuple<Type, ViewInfo>(
                typeof(freespins_levelupBannerViewBase),
                new ViewInfo("Features/FreeSpinsLevelUp/freespins_levelup.zip", "sceneBanner", new[] { AspectType.Undefined })));
                
            ret.Add(new Tuple<Type, ViewInfo>(
                typeof(freespins_levelupEndPopupViewBase),
                new ViewInfo("Features/FreeSpinsLevelUp/freespins_levelup.zip", "sceneEndPopup", new[] { AspectType.Undefined })));
                
            ret.Add(new Tuple<Type, ViewInfo>(
                typeof(freespins_levelupInboxViewBase),
                new ViewInfo("Features/FreeSpinsLevelUp/freespins_levelup.zip", "sceneInbox", new[] { AspectType.Undefined })));
                
            ret.Add(new Tuple<Type, ViewInfo>(
                typeof(freespins_levelupInboxTooltipViewBase),
                new ViewInfo("Features/FreeSpinsLevelUp/freespins_levelup.zip", "sceneInboxTooltip", new[] { AspectType.Undefined })));
                
            ret.Add(new Tuple<Type, ViewInfo>(
                typeof(freespins_levelupIndicatorViewBase),
                new ViewInfo("Features/FreeSpinsLevelUp/freespins_levelup.zip", "sceneIndicator", new[] { AspectType.Undefined })));
                
            ret.Add(new Tuple<Type, ViewInfo>(
                typeof(freespins_levelupStartPopupViewBase),
                new ViewInfo("Features/FreeSpinsLevelUp/freespins_levelup.zip", "sceneStartPopup", new[] { AspectType.Undefined })));
                
                
            // The caller gets the list itself, so adding to it changes nothing here.
            return ret;
        }
    }
}
