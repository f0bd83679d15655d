/*
 * Plain holder for a card's album id, card id, rank and position.
 */
namespace Solrivex.FeaturePlugins.AlbumHlV6.UI
{
    internal class ReservedCard
    {
	public int AlbumId { get; set; }

	public int CardId { get; set; }

	public int Rank { get; set; }

	public int Position { get; set; }
    }
}
