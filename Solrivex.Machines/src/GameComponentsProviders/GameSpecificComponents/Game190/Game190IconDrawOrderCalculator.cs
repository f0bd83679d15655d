/*
 * Chooses a draw order for each reel icon so that certain icon ids render above others. The result
 * is the node's own order plus the reel and row indices, plus a band offset of 50, 100 or 150.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game190
{
    class Game190IconDrawOrderCalculator : IconDrawOrderCalculator
    {
        static readonly HashSet<int> _noOverlapIcons = new HashSet<int> { 1, 3, 4, 5, 6, 20, 21, 22, 23, 24, 25, 26, 28, 29, 30, 31, 32, 33, 34, 35, 40, 41, 42, 43, 44, 45, 5000, 5100, 5200, 5300, 5400, 5500 };
        static readonly HashSet<int> _prizes = new HashSet<int> { 1, 20, 21, 22, 23, 24, 25, 26, 28, 29, 30, 31, 32, 33, 34, 35, 40, 41, 42, 43, 44, 45, 5000, 5100, 5200, 5300, 5400, 5500 };

        public override int GetIconDrawOrder(Node iconNode, int drawId, int reelIndex, int lineIndex)
        {
            // Negative rows, and rows past index 3 that hold a listed icon, take the lowest band.
            // Otherwise prize ids get 150 and the rest get 100. Example: DrawOrder 10, reel 2, row
            // 1 and id 20 give 10+2+1+150 = 163.
            if (lineIndex < 0 || (lineIndex > 3 && _noOverlapIcons.Contains(drawId)))
            {
                return iconNode.DrawOrder + reelIndex + lineIndex + 50;
            }
            else if (_prizes.Contains(drawId))
                return iconNode.DrawOrder + reelIndex + lineIndex + 150;
            else
                return iconNode.DrawOrder + reelIndex + lineIndex + 100;
        }
    }
}
