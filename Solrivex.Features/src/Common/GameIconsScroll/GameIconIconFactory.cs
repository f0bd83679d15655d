/*
 * Places game icons onto tile pages one at a time from two lists, regular icons and favorites.
 * Each list is wrapped in an IconsModel whose CurrentIndex marks the next model to place. A
 * successful add advances that index, so repeated calls fill pages in list order until the list
 * runs out or the next icon doesn't fit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.Shared.Utils;
using MetroLog;
using Newtonsoft.Json;
using Pulse.Scene;
using Point = Pulse.Point;
using Size = Pulse.Size;

namespace Solrivex.Features.Common.GameIconsScroll
{
    public class GameIconIconFactory : ITileIconFactory, IFavoriteIconFactory
    {
        private readonly IconsModel _icons;
        private readonly IconsModel _favoriteIcons;

        public GameIconIconFactory(IEnumerable<GameIconModel> iconModels, IEnumerable<GameIconModel> favoriteIcons)
        {
            _icons = new IconsModel(iconModels.ToList());
            // Without favorites, _favoriteIcons stays null, and AddFavoriteIcon then adds
            // nothing.
            if (favoriteIcons != null)
            {
                _favoriteIcons = new IconsModel(favoriteIcons.ToList());
            }
        }

        public TileIconFactoryType FactoryType => TileIconFactoryType.GameIconFactory;

        public bool AddIcon(TilePage page)
        {
            return AddIconByIconsModel(page, _icons);
        }

        public TileIconBase CreateIcon(TilePage page)
        {
            // Returns no icon; this factory adds icons only through AddIcon and AddFavoriteIcon.
            return null;
        }

        public bool AddFavoriteIcon(TilePage page)
        {
            if (_favoriteIcons == null) return false;
            return AddIconByIconsModel(page, _favoriteIcons);
        }

        private bool AddIconByIconsModel(TilePage page, IconsModel iconsModel)
        {
            // Once every model in the list has been placed, nothing more is added.
            if (iconsModel.CurrentIndex >= iconsModel.Icons.Count) return false;

            var model = iconsModel.Icons[iconsModel.CurrentIndex];
            var tileIcon = new TileIconGame(model, model.MachineInfo.SizeType);
            // The index advances only after the icon fits, so an icon that doesn't fit this page
            // is tried again on the next call rather than skipped.
            if (!page.CanFit(tileIcon)) return false;

            iconsModel.CurrentIndex++;
            page.AddIcon(tileIcon);
            return true;
        }
    }
}
