/*
 * Plugs competitions into the tile scroll. Until it is disposed, it forwards the competition
 * service's ended and updated events as UpdateNeeded. It supplies a CompetitionIconFactory that
 * produces the competition tile and builds that tile's view through CompetitionResourceLoader.
 * UpdateIfCan tells the scroll whether the views already on screen still fit a new model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Competitions.Services;
using Pulse.Scene;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionPlugin : ITileScrollPlugin, IDisposable
    {
        private readonly ICompetitionService _competitionService;
        private readonly CompetitionResourceLoader _competitionResourceLoader;

        /// <summary>
        /// Starts with a no-op handler, so the event can be raised without a null check even when
        /// nobody has subscribed.
        /// </summary>
        public event Action<TileScrollPluginUpdateParameters> UpdateNeeded = _ => { };

        public CompetitionPlugin(ICompetitionService competitionService, CompetitionResourceLoader competitionResourceLoader)
        {
            _competitionService = competitionService;
            _competitionResourceLoader = competitionResourceLoader;
            // Both service events are handled the same way. Dispose removes both handlers, so the
            // service's events stop holding a reference to this plugin.
            _competitionService.CompetitionEnded += OnUpdated;
            _competitionService.CompetitionUpdated += OnUpdated;
        }

        public void Dispose()
        {
            _competitionService.CompetitionEnded -= OnUpdated;
            _competitionService.CompetitionUpdated -= OnUpdated;
        }

        private void OnUpdated()
        {
            // The argument is null, so handlers get no detail about what changed.
            UpdateNeeded(null);
        }
        
        public ITileIconFactory CreateIconFactory()
        {
            return new CompetitionIconFactory(_competitionService);
        }
        public bool UpdateIfCan(TileModel model, List<BaseNode> currentViews)
        {
            // Only the first competition view, and the first competition icon across all pages,
            // take part in the comparison.
            var currentView = currentViews.FirstOrDefault(v => v is ICompetitionIcon);
            var tileIconCompetition =  model.Pages.SelectMany(p => p.Icons).OfType<TileIconCompetition>().FirstOrDefault();

            // Returns false when the model and the views disagree on presence: one has a
            // competition tile and the other lacks one. Such changes are left to the caller.
            if ((tileIconCompetition == null) != (currentView == null))
            {
                return false;
            }
            
            // When both are present, the view fits only if it was built from the same icon URI.
            // The loader sets SceneUri only on views built from a downloaded scene.
            if (tileIconCompetition != null)
            {
                return ((ICompetitionIcon) currentView).SceneUri == tileIconCompetition.Competition.IconResourceUri;
            }

            // Neither the model nor the views have a competition tile, so there is nothing to
            // change.
            return true;
        }
        public Node CreateViewForIcon(TileIconBase tileIcon, TilePage page)
        {
            if (tileIcon is TileIconCompetition)
            {
                // Any other icon type gets null from this plugin.
                return _competitionResourceLoader.CreatePopupView((tileIcon as TileIconCompetition)?.Competition);
            }
            return null;
        }
    }
}
