/*
 * Builds album scene nodes from one content package: logos, covers, card views and the scratch
 * card. Album ids and card positions and ranks are 1-based, but scene and state names are 0-based,
 * so each is shifted down by one. Card scenes are loaded per album, then switched to the right
 * picture, name, open state, rarity and badge by sending scene events.
 */
using Solrivex.Common.Resources;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.AlbumHlV6.Services;
using Solrivex.Network.Api.Album.Dto;
using Pulse.Content;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    public class AlbumViewFactory : IAlbumViewFactory
    {
	private readonly IResourceManager _resourceManager;
	private readonly IAlbumV6Manager _albumManager;

	public AlbumViewFactory(IResourceManager resourceManager, IAlbumV6Manager albumManager)
	{
	    _resourceManager = resourceManager;
	    _albumManager = albumManager;
	}

	/// <summary>
	/// Resolved from the resource manager on every access; a null result is what ContentDownloaded
	/// reports as not downloaded and what CreateCardsById passes on as null.
	/// </summary>
	private IHierarchicContentManager ContentManager => _resourceManager.GetContentManager("Features/AlbumHLV7/AlbumHlFeaturesItems.zip");

	/// <summary>
	/// Album Id 3 loads logo_2.scene.
	/// </summary>
	public Node CreateLogo(AlbumHLDTO album) => ContentManager.Load<Node>($"logo_{album.Id.GetValueOrDefault() - 1}.scene");

	public Node CreateCover(AlbumHLDTO album) => ContentManager.Load<Node>($"album_{album.Id.GetValueOrDefault() - 1}.scene");

	public Node CreateCardsById(int albumId) => ContentManager?.Load<Node>($"card_{albumId - 1}.scene");

	public Node InitCardView(AlbumHLDTO album, int cardIndex, bool showBadge)
	{
            var albumCard = album.Cards[cardIndex];
            return InitCardView(albumCard, showBadge);
	}

	public Node InitCardView(CardHLDTO albumCard, bool showBadge)
        {
            var groupCardView = CreateCardsById(albumCard.AlbumId.GetValueOrDefault());
            if (groupCardView == null)
                return null;

            groupCardView.Initialize();
            var localPos = albumCard.Position.GetValueOrDefault() - 1;
            groupCardView.FindById("cardImg").SendEvent($"card_{localPos}");
            groupCardView.FindById("cardNames").SendEvent($"card_name_{localPos}");
            var state = albumCard.Opened.GetValueOrDefault() ? "active" : "dis";
            groupCardView.FindById("Modes").SendEvent(state);
            var rareState = $"type_{albumCard.Rank.GetValueOrDefault() - 1}";
            groupCardView.FindById("rareType").SendEvent(rareState);
            // The badge shows only for an opened, unseen card and only when the caller asks.
            // Example: Position 4, Rank 2, opened, unseen, showBadge true gives card_3,
            // card_name_3, active, type_1 and show.
            var badgeState = showBadge && albumCard.Opened.GetValueOrDefault() && !albumCard.Seen.GetValueOrDefault() ? "show" : "hide";
            groupCardView.FindById("badgeNew").SendEvent(badgeState);
            return groupCardView;
        }

	/// <summary>
	/// Like InitCardView but sends no open-state or badge events, for a card known only by its
	/// numbers.
	/// </summary>
	public Node CreateCardByParameters(int albumId, int position, int rank)
	{
	    var groupCardView = CreateCardsById(albumId);
	    if (groupCardView == null)
		return null;

	    groupCardView.Initialize();
	    var localPos = position - 1;
	    groupCardView.FindById("cardImg").SendEvent($"card_{localPos}");
	    groupCardView.FindById("cardNames").SendEvent($"card_name_{localPos}");
	    var rareState = $"type_{rank - 1}";
	    groupCardView.FindById("rareType").SendEvent(rareState);
	    return groupCardView;
	}

        public bool ContentDownloaded => ContentManager != null;

	public Node CreateScratchCard(CardHLDTO card)
	{
	    var scene = ContentManager.Load<Node>("sceneScratchCard.scene");
	    scene.Initialize();
	    var rareState = $"type_{card.Rank.GetValueOrDefault() - 1}";
	    scene.FindById("rareType").SendEvent(rareState);
	    return scene;
	}
    }
}
