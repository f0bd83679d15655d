/*
 * Keeps the last reel grid built from cheat nodes, so that CheatComponent.ApplyCheat can send it.
 * ReelCount and LineCount must be set before storing, because they size the zero-filled grid each
 * node's icon id is written into. GetDebugState returns null until a grid has been stored.
 */
using System.Collections.Generic;

using Solrivex.Common.Services;

using Pulse;

namespace Solrivex.Machines.Slots.Cheat
{
    class CheatStore
    {
        /// <summary>
        /// Indexed as [reel][line] and handed out by reference.
        /// </summary>
        List<List<int>> _gameState;
        public int ReelCount { get; set; }
        public int LineCount { get; set; }

        public CheatStore(ServiceContainer container)
        {
        }

        public void StoreDebugState(List<CheatCompositeNode> currentGameState)
        {
            if (_gameState == null)
            {
                _gameState = CreateList();
            }
            // Each call builds a fresh grid, so earlier stored states are not merged in.
            _gameState = convert(currentGameState);
        }

        public List<List<int>> GetDebugState()
        {
            return _gameState;
        }

        public List<List<int>> convert(List<CheatCompositeNode> nodes)
        {
            List<List<int>> localReel = CreateList();
            foreach (CheatCompositeNode n in nodes)
            {
                // Positions with no node stay 0, and the last node for a given position wins. A
                // Reel or Line beyond the counts throws ArgumentOutOfRangeException.
                localReel[n.Reel][n.Line] = n.GetIconId();
            }
            return localReel;
        }

        /// <summary>
        /// For example, ReelCount 5 and LineCount 3 give five lists of three zeros.
        /// </summary>
        public List<List<int>> CreateList()
        {
            var list = new List<List<int>>();
            for (int i = 0; i < ReelCount; i++)
            {
                list.Add(new List<int>());
                for (int j = 0; j < LineCount; j++)
                {
                    list[i].Add(0);
                }
            }
            return list;
        }
    }
}
