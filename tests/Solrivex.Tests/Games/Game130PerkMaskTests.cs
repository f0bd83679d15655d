/*
 * Checks how Game130HelperComponent turns an integer perk mask into perk ids, reading its decimal
 * digits by position from the left, with a mask of fewer than five digits read as if padded with
 * zeros on the left.
 */
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game130;
using Xunit;

namespace Solrivex.Tests.Games
{
    public class Game130PerkMaskTests
    {
        [Fact]
        public void PerkMaskDigitsNameThePerksByPositionFromTheLeftOfFiveDigits()
        {
            // 10010: wild reel and credits; 101 is read as 00101: extra scatter and multiplier
            Assert.Equal(new List<string> { Game130HelperComponent.GetPerkIdFromName("wildReel"), Game130HelperComponent.GetPerkIdFromName("credits") },
                Game130HelperComponent.GetPerksFromIntMap(10010));
            // The ids here are written out: 00101 has ones at zero-based positions 2 and 4, so the
            // expected ids are perk_2 and perk_4.
            Assert.Equal(new List<string> { "perk_2", "perk_4" }, Game130HelperComponent.GetPerksFromIntMap(101));
        }
    }
}
