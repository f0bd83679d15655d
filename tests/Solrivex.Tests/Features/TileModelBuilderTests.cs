/*
 * Builds a one-page tile model by hand, removes its last game through TileModelBuilder, then reads
 * the page's top row back from left to right.
 */
using System.Linq;
using Solrivex.Features.Common.GameIconsScroll;
using Solrivex.Network.Api.Game.Dto;
using Xunit;

namespace Solrivex.Tests.Features
{
    /// <summary>
    /// Taking an icon out of the lobby's tile model reflows the rest without changing the order of
    /// the games that stay.
    /// </summary>
    public class TileModelBuilderTests
    {
        /// <summary>
        /// Every game is a single-cell 1x1 icon, so the expected row can be checked one cell per
        /// game.
        /// </summary>
        static TileIconGame Game(string id) =>
            new TileIconGame(new GameIconModel(new Machine { Id = id, SizeType = "1x1" }, false), "1x1");

        [Fact]
        public void Removing_an_icon_from_a_padded_page_keeps_the_games_in_order_before_the_placeholders()
        {
            var first = Game("g1");
            var second = Game("g2");
            var third = Game("g3");
            var page = new TilePage(0);
            page.AddIcon(first);
            page.AddIcon(second);
            page.AddIcon(third);
            // The padding fills the page's unused cells with placeholder icons whose model id is
            // TilePage.EmptyMachineId.
            page.FillEmptyIcons();
            var model = new TileModel();
            model.Pages.Add(page);

            var result = new TileModelBuilder(null).RemoveIconFromModel(model, third);

            // Sorting the Y == 0 icons by X checks the left-to-right order whatever order Icons
            // holds them in; the Cast treats placeholders as TileIconGame too.
            var row = result.Pages.Single().Icons.Cast<TileIconGame>()
                .Where(icon => icon.Y == 0).OrderBy(icon => icon.X).Select(icon => icon.Model.Id).ToList();
            Assert.Equal(new[] { "g1", "g2", TilePage.EmptyMachineId, TilePage.EmptyMachineId }, row);
        }
    }
}
