/*
 * Wraps the machine returned by a free-spins re-buy; Empty is one shared instance whose Machine is
 * null, and Machine cannot be reassigned from outside.
 */
using Solrivex.Common.Util;
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public class ReBuyFreeSpinsResult
    {
        public ReBuyFreeSpinsResult()
        {
        }

        public ReBuyFreeSpinsResult(Machine machine)
        {
            Machine = machine;
        }

        public Machine Machine { get; private set; }

        public static readonly ReBuyFreeSpinsResult Empty = new ReBuyFreeSpinsResult();
    }
}
