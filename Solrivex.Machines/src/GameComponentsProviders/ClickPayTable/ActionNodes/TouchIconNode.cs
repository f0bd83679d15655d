/*
 * Turns one reel cell into a touch target: when the base node decides a gesture should run, it
 * builds an IconActionContext describing the icon now in that cell and passes it to the strategies
 * registered for that gesture. LongTouchEvent is the special event, so a long press dispatches at
 * once. Strategies are also blocked while the current spin response shows any win. The exception
 * is a response with win positions but no win lines whose first win position is a bonus.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.Contexts;
using Pulse;
using Pulse.Events;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.ClickPayTable.ActionNodes
{
    internal class TouchIconNode : BaseActionNode<IconActionContext, LongTouchEvent>
    {
        private readonly int _reelIndex;
        private readonly int _lineIndex;
        private readonly List<int> _ignoreIconList;
        private readonly List<int> _uniqueList;

        public TouchIconNode(ServiceContainer container, Game game, int reelIndex, int lineIndex,
            Dictionary<Type, List<IActionNodeStrategy<IconActionContext>>> actionsList,
            List<int> uniqueList = null, List<int> ignoreIconList = null) :
            base(container, game, actionsList)
        {
            _reelIndex = reelIndex;
            _lineIndex = lineIndex;
            // Null lists become empty ones so strategies can call Contains on the context lists
            // without null checks.
            _ignoreIconList = ignoreIconList ?? new List<int>();
            _uniqueList = uniqueList ?? new List<int>();
        }

        /// <summary>
        /// Icon id, long-icon length and draw id are read from the engine on every call, so the
        /// context matches what the cell shows at touch time.
        /// </summary>
        protected override IconActionContext BuildContext()
        {
            int iconId = GetIconId(_reelIndex, _lineIndex);
            int length = GetIconLength(iconId);
            int drawId = GetDrawId(_reelIndex, _lineIndex);
            return new IconActionContext
            {
                ReelsCount = (int) GetGameParams().GroupsCount,
                DrawId = drawId,
                IconId = iconId,
                SenderTransformModel = TransformModel,
                IconLength = length,
                ReelIndex = _reelIndex,
                LineIndex = _lineIndex,
                IgnoreIconList = _ignoreIconList,
                UniqueList = _uniqueList
            };
        }

        /// <summary>
        /// Example: win lines present gives false; only win positions whose first entry is a bonus
        /// gives true if no spin or popup is active; no wins at all gives true under the same
        /// condition.
        /// </summary>
        protected override bool CheckIsPerformStrategy()
        {
            ISpinResponse curResponse = GameStateMachine.CurrentResponse;
            bool isWin = HasWinLines(curResponse);
            bool hasWinPositions = HasWinPositions(curResponse);
            bool isSomeWin = hasWinPositions || isWin;
            bool badIsBonus = false;
            if (hasWinPositions && !isWin)
            {
                badIsBonus = IsBonus(curResponse);
            }
            return base.CheckIsPerformStrategy() && (!isSomeWin || badIsBonus);
        }
    }
}
