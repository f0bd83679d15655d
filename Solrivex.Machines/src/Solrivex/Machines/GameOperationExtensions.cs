/*
 * Queues a gauge node onto the game view through Marshal; there it gets draw order 849, is
 * initialized, then added under "hudMovingNode".
 */
using System;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.Machines
{
    public static class GameOperationExtensions
    {
        public static void AddGaugeView(this GameOperation gameOperation, Node node)
        {
            gameOperation.GameView.Marshal(delegate
            {
                node.DrawOrder = 849;
                node.Initialize();
                gameOperation.GameView.FindById("hudMovingNode").AddChild(node);
            });
        }
    }
}
