/*
 * Supplies the competition tile for the tile scroll. InnerCreateIcon wraps the competition
 * service's active competition in a TileIconCompetition. It returns null when the service's Info
 * is null and also when it has no ActiveCompetition.
 */
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Features.Competitions.Services;

namespace Solrivex.Features.Competitions.UI
{
    public class CompetitionIconFactory : FirstPageOnlyIconFactory
    {
        private readonly ICompetitionService _competitionService;
        
        public override TileIconFactoryType FactoryType => TileIconFactoryType.BannerChildSupportFactory;

        public CompetitionIconFactory(ICompetitionService competitionService)
        {
            _competitionService = competitionService;
        }

        protected override TileIconBase InnerCreateIcon(TilePage page)
        {
            var competition = _competitionService.Info?.ActiveCompetition;
            
            return competition == null ? null : new TileIconCompetition(competition);
        }
    }
}
