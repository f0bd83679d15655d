/*
 * Lays game tiles out into pages, and rebuilds that layout after an icon is removed.
 * CreateTileModel builds pages from 0 upward: each factory, in FactoryType order, adds icons until
 * it reports no more, and building stops at the first page that ends up empty. When requested and
 * available, page 1 is a favorites page filled only by favorite factories. Otherwise only the
 * final page is padded with FillEmptyIcons.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.FavoriteGames.Services;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class TileModelBuilder : ITileModelBuilder
    {
        private readonly IFavoriteGamesService _favoriteGamesService;

        public TileModelBuilder(IFavoriteGamesService favoriteGamesService)
        {
            _favoriteGamesService = favoriteGamesService;
        }
        public TileModel CreateTileModel(List<ITileIconFactory> factories, bool isFavoriteGames)
        {
            TileModel tileModel = new TileModel();
            int pageNumber = 0;
            while (true)
            {
                // Evaluated before pageNumber++ below, so it refers to the page about to be built;
                // with favorites on, that is the second page, number 1.
                bool isFavoritePage = isFavoriteGames && pageNumber == 1 && _favoriteGamesService.FavoriteGamesIsAvailable();

                var page = new TilePage(pageNumber++);
                foreach (ITileIconFactory tileIconFactory in factories.OrderBy(f => f.FactoryType))
                {
                    // A page that already holds a multi-feature banner takes nothing from the
                    // banner child support factory.
                    if (page.ContainsMultiFeatureBanner && tileIconFactory.FactoryType == TileIconFactoryType.BannerChildSupportFactory)
                        continue;
                    if (isFavoritePage)
                        FillFavoritePage(tileIconFactory, page);
                    else
                        FillPage(tileIconFactory, page);
                }
                // An empty page means the factories have nothing left; the loop ends and the empty
                // page is not added.
                if (page.Icons.Count == 0)
                {
                    break;
                }
                tileModel.Pages.Add(page);
            }

            if (tileModel.Pages.Count > 0)
            {
                tileModel.Pages[tileModel.Pages.Count - 1].FillEmptyIcons();
            }

            return tileModel;
        }

        private void FillFavoritePage(ITileIconFactory builder, TilePage page)
        {
            // A factory that cannot supply favorite icons adds nothing to a favorites page.
            if (!(builder is IFavoriteIconFactory favoriteBuilder))
                return;    
            bool added;
            do
            {
                added = favoriteBuilder.AddFavoriteIcon(page);
            }
            while (added);
            page.FillEmptyIcons();
        }

        private void FillPage(ITileIconFactory builder, TilePage page)
        {
            bool added;
            // Keeps asking the same factory until AddIcon returns false, so one factory can fill
            // the page before the next factory in order gets a turn.
            do
            {
                added = builder.AddIcon(page);
            }
            while (added);
        }

        /// <summary>
        /// Rebuilds the layout without the icon: sticky icons stay on their page number when they
        /// fit, and the rest reflow in Y then X order, the row-major order a page fills in, so
        /// games and the placeholders padding a page after them keep their order.
        /// </summary>
        public TileModel RemoveIconFromModel(TileModel tileModel, TileIconBase iconToRemove)
        {
            // Holds the non-sticky icons, flattened across pages in page order and, within a page,
            // by Y then X.
            var updateSet = new List<TileIconBase>();
            // Holds the sticky icons, grouped by the number of the page they were on.
            var pageStickySet = new Dictionary<int, List<TileIconBase>>();

            foreach (TilePage page in tileModel.Pages)
            {
                foreach (TileIconBase icon in page.Icons.OrderBy(icon => icon.Y).ThenBy(icon => icon.X))
                {
                    if (icon == iconToRemove) continue;

                    if (icon.StickToPage)
                    {
                        if (!pageStickySet.ContainsKey(page.Number))
                        {
                            pageStickySet[page.Number] = new List<TileIconBase>();
                        }
                        pageStickySet[page.Number].Add(icon);
                    }
                    else
                    {
                        updateSet.Add(icon);
                    }
                }
            }

            var builder = new TileModel();

            int pageIndex = 0;
            // Pages are built only while non-sticky icons remain, so sticky icons whose page comes
            // after the last reflowed page are not carried over. Sticky icons that no longer fit
            // are also left out.
            while (updateSet.Count > 0)
            {
                var page = new TilePage(pageIndex);
                if (pageStickySet.ContainsKey(pageIndex))
                {
                    foreach (TileIconBase icon in pageStickySet[pageIndex])
                    {
                        if (page.CanFit(icon))
                        {
                            page.AddIcon(icon);
                        }
                    }
                }

                // Takes icons strictly from the front and stops at the first one that does not
                // fit, so order is never changed by skipping ahead.
                while (updateSet.Count > 0 && page.CanFit(updateSet[0]))
                {
                    page.AddIcon(updateSet[0]);
                    updateSet.RemoveAt(0);
                }

                // A page left empty is not added, but pageIndex still advances.
                if (page.Icons.Count > 0)
                {
                    builder.Pages.Add(page);
                }
                pageIndex++;
            }

            if (builder.Pages.Count > 0)
            {
                builder.Pages[builder.Pages.Count - 1].FillEmptyIcons();
            }

            return builder;
        }
    }
}
