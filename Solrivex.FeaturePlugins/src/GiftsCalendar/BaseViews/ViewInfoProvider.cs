/*
 * Returns four view registrations in a new list built on every call: the coin item, g_reels item
 * and main calendar view bases each load a differently named scene from DailyBonusCalendar.zip,
 * while the video view base loads its scene from DailyBonusCalendarVideo.zip.
 */
using System;
using System.Collections.Generic;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.GiftsCalendar.BaseViews
{
    /// <summary>
    /// Maps each view base type to a scene inside a packaged archive, all aspect-free (Undefined).
    /// </summary>
    public class ViewInfoProvider : IViewInfoProvider
    {
        public IList<Tuple<Type, ViewInfo>> GetViewInfos()
        {
            var viewInfos = new List<Tuple<Type, ViewInfo>>();
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof (DailyBonusCalendarcoin_itemViewBase),
                new ViewInfo(@"Features/GiftsCalendar/DailyBonusCalendar.zip", @"coin_item", new[] { AspectType.Undefined })));
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof (DailyBonusCalendarg_reels_itemViewBase),
                new ViewInfo(@"Features/GiftsCalendar/DailyBonusCalendar.zip", @"g_reels_item", new[] { AspectType.Undefined })));
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof (DailyBonusCalendarViewBase),
                new ViewInfo(@"Features/GiftsCalendar/DailyBonusCalendar.zip", @"scene", new[] { AspectType.Undefined })));
            // The main calendar and the video view both use the scene name "scene", so a
            // registration is identified by archive and scene together, not by the scene name
            // alone.
            viewInfos.Add(new Tuple<Type, ViewInfo>(typeof (DailyBonusCalendarVideoViewBase),
                new ViewInfo(@"Features/GiftsCalendar/DailyBonusCalendarVideo.zip", @"scene", new[] { AspectType.Undefined })));
            return viewInfos;
        }
    }
}
