/*
 * Test implementation of the player-level manager: calculating a level ignores its arguments, sets
 * both the current and previous level to 1, and returns an already completed task.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Events;
using Solrivex.Features.Engagement.Services;
using Solrivex.Common.Crm;
using Solrivex.Common.Operations;

namespace SlotTestEngine
{
    public class TestPlayerLevelsManager : IPlayerLevelsManager
    {
        public Task CalculatePlayerLevel(ICrmSegment exSegment = null, IOperationContext context = null)
        {
            PlayerLevel = 1;
            ExPlayerLevel = 1;

            return Task.FromResult<int>(0);
        }

        public int PlayerLevel
        {
            get;
            set;
        }

        public int ExPlayerLevel
        {
            get; set; 
        }

        public event EventHandler<PlayerLevelChangedEventArgs> PlayerLevelChanged;
    }
}
