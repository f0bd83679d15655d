/*
 * A scroll list of game icon models that is set up once with models, a banner config and an event
 * subscriber, then read, updated and scrolled by machine id.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Lobby.Lobby.GameIconsScroll;
using Solrivex.Network.Api.Inapp.Dto;

namespace Solrivex.Lobby.Lobby.Carousel
{
    public interface IGamesScroll
    {
        IReadOnlyList<GameIconModel> Games { get; }

        void UpdateModel(GameIconModel model);

        Task Setup(List<GameIconModel> models, AdsBannerResponse bannerConfig, IGameIconEventsSubscriber viewCreator);

        void ScrollTo(string machineId);

        GameIconModel GetModelById(string machine);
    }

    public enum IconType
    {
        Banner,
        Machine
    }
}
