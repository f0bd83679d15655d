/*
 * Holds the place hint text choose_free_spins for choosing free spins.
 */
using Solrivex.Features.Common;
using Solrivex.Network.Api.Common.Dto;
using Pulse.Scene;

namespace Solrivex.Features.ChooseFreeSpins
{
    public static class ChooseFreeSpinsConstants
    {
        public const string PlaceHint = "choose_free_spins";
    }
}
