/*
 * Builds the angle layout for a carousel. CreateCarouselModel takes the center as half of
 * boundsWidth and always passes the work to CreateNormalIconsCarouselModel. Each factory splits
 * the strip from 0 to totalWidth into PosRange pieces, gives each piece a start and end angle, and
 * wraps the list in a RangedAnglesCarouselModel together with a divider. Each piece starts at the
 * previous piece's start plus that piece's second argument, so the pieces cover the strip end to
 * end.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public class CarouselModelBuilder
    {

        public static ICarouselModel CreateCarouselModel(int boundsWidth, int iconWidth, int totalWidth)
        {
            var iconsCount = totalWidth / iconWidth;
            // This is integer division, so a boundsWidth of 801 gives a center of 400.
            int center = boundsWidth / 2;

            return CreateNormalIconsCarouselModel(iconWidth, totalWidth, center, boundsWidth);
        }

        private static ICarouselModel CreateFewIconsCarouselModel(int iconWidth, int totalWidth, int center, double boundsWidth)
        {
            double divider = (boundsWidth - 0.8 * iconWidth) / 2;

            var radiusRanges = new List<PosRange>();
            radiusRanges.Add(new PosRange(0, totalWidth / 2d, 0, -Math.PI / 2, 1));
            radiusRanges.Add(new PosRange(totalWidth / 2d, totalWidth / 2d, Math.PI / 2, 0, 1));
            return new RangedAnglesCarouselModel(totalWidth, center, divider, radiusRanges);
        }

        private static ICarouselModel CreateNormalIconsCarouselModel(int iconWidth, int totalWidth, int center, double boundsWidth)
        {
            var fewIcons = boundsWidth < 4 * iconWidth;
            // When the bounds hold fewer than four icon widths, the divider and first range are
            // narrower. For example, boundsWidth 1000 and iconWidth 200 gives 1000 < 800 false, so
            // the divider is 380 and firstRangeWidth is 1400.
            var divider = fewIcons ? 1.37 * iconWidth : 1.9 * iconWidth;

            double firstRangeWidth = fewIcons ? 5 * iconWidth : 7 * iconWidth;
            // The middle range takes whatever the two half-width outer ranges leave. With
            // totalWidth 3000 and firstRangeWidth 1400, the pieces are 0–700, 700–2300 and
            // 2300–3000.
            var secondRangeWidth = totalWidth - firstRangeWidth;

            var radiusRanges = new List<PosRange>
                               {
                                   new PosRange(0, firstRangeWidth / 2, 0, -1.361356816555577, 1.3),
                                   new PosRange(firstRangeWidth / 2, secondRangeWidth, -1.361356816555577, -4.9218284906240095, 1),
                                   new PosRange(totalWidth - firstRangeWidth / 2, firstRangeWidth / 2, 1.361356816555577, 0, 1.3)
                               };
            return new RangedAnglesCarouselModel(totalWidth, center, divider, radiusRanges);
        }

        private static ICarouselModel CreateStackedSidesCarouselModel(int iconWidth, int totalWidth, int center, double boundsWidth)
        {
            double divider = (boundsWidth - 0.8 * iconWidth) / 2;

            double scaleWidth = (2 * iconWidth) > divider ? 5 * iconWidth : 7 * iconWidth;
            double bigRangeWidth = 10 * iconWidth;
            // The two small ranges share what the scale and big ranges leave, so the five pieces
            // add up to totalWidth. The value is negative when totalWidth is below scaleWidth +
            // bigRangeWidth.
            double smallRangeWidth = (totalWidth - scaleWidth - bigRangeWidth) / 2;

            var radiusRanges = new List<PosRange>();
            radiusRanges.Add(new PosRange(0, scaleWidth / 2, 0, -Math.PI / 2, 1));
            radiusRanges.Add(new PosRange(scaleWidth / 2, smallRangeWidth, -Math.PI / 2, -2.0943951023931953, 1));
            radiusRanges.Add(new PosRange(scaleWidth / 2 + smallRangeWidth, bigRangeWidth, -2.0943951023931953, -4.1887902047863905, 1));
            radiusRanges.Add(new PosRange(scaleWidth / 2 + smallRangeWidth + bigRangeWidth, smallRangeWidth, -4.1887902047863905, -4.71238898038469, 1));
            radiusRanges.Add(new PosRange(totalWidth - scaleWidth / 2, scaleWidth / 2, Math.PI / 2, 0, 1));
            return new RangedAnglesCarouselModel(totalWidth, center, divider, radiusRanges);
        }
    }
}
