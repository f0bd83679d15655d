/*
 * Carries the machine from a level-up; the shared Empty instance and the parameterless constructor
 * leave Machine null.
 */
using Solrivex.Network.Api.Game.Dto;

namespace Solrivex.Common.Services
{
    public class LevelUpResult
    {
        public static readonly LevelUpResult Empty = new LevelUpResult();

        public LevelUpResult()
        {
        }

        public LevelUpResult(Machine machine)
        {
            Machine = machine;
        }

        public Machine Machine { get; private set; }
    }
}
