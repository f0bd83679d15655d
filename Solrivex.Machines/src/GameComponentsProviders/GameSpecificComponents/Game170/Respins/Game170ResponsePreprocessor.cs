using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game141;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Api;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Entities;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.NetAPI;
using reelengine.pcl.src.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game170.Respins
{
    internal class Game170ResponsePreprocessor
    {
        private readonly MultiSceneReelsEngine _reelEngine;
        private readonly IMultiSceneIconResourceProvider _iconResourceProvider;

        /// <summary>
        /// Adding the shift gives 11 + 20 = 31 and 12 + 20 = 32. ReplacePrizeIconsForRespinStart
        /// writes 31 directly, so that value has to change together with this shift.
        /// </summary>
        private const int IconRespinShift = 20;
        /// <summary>
        /// One shared generator chooses the random ids used in ReplaceInvisibleEntities.
        /// </summary>
        private readonly Random _random = new Random();
        
        public Game170ResponsePreprocessor(ServiceContainer container)
        {
            _reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
            _iconResourceProvider = container.GetService<IIconResourceProvider>() as IMultiSceneIconResourceProvider;
        }

        public void PreprocessResponseForShiftingIcons(List<List<int>> viewReels)
        {
            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (var line = 3; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    // самые большие призы (11 - круглый, 12 - квадратный)
                    if (viewReels[reel][line] == 11 || viewReels[reel][line] == 12)
                        viewReels[reel][line] += IconRespinShift;
                }
            }
        }

        public AbstractAction PreprocessViewReelsOnRespinRecovery(List<SpecialSymbolGroup> prizeGroups)
        {
            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                for (var line = 3; line < _reelEngine.ReelConfig.LineCount; line++)
                {
                    // Only the first stopped entity in each cell is examined, and empty cells are
                    // skipped.
                    var entity = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
                    if (entity == null) continue;
                    var drawableIndex = entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
                    // самые большие призы (11 - круглый, 12 - квадратный)
                    if (drawableIndex == 11 || drawableIndex == 12)
                    {
                        var id = drawableIndex + IconRespinShift;
                        // The id is replaced before AddIconToEntity, the same order used in
                        // ReplacePrizeIconsForRespinStart.
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, id);
                        Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);

                        // Only the round prize, 11, gets a value and a jackpot state. The square
                        // prize, 12, only has its id changed.
                        if (drawableIndex == 11)
                        {
                            // The group is matched by its first position. With no match, the icon
                            // keeps its new id but its text is left unchanged.
                            var currentGroup = prizeGroups.FirstOrDefault(x => x.FirstPosition == _reelEngine.GetPosition(reel, line));
                            if (currentGroup == null) continue;
                            // A null total is written as a formatted 0.
                            var sum = currentGroup.TotalJackPotWin ?? 0;
                            Game141HelperComponent.SetTextOnEntity(
                                _reelEngine.EntityEngine.GetComponentIndex("IconNode"), 
                                entity, 
                                Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(sum), null, "icon_txt");
                            var node = entity.Get<Pulse.Scene.Node>(_reelEngine.EntityEngine.GetComponentIndex("IconNode"));
                            // The lowercase "jp" check decides whether a jackpot state is sent. A
                            // null CollectCount is looked up in JpMap as 0.
                            if (currentGroup.SubType.Contains("jp"))
                                node.FindById("jackpot_type").SendEventIfNeeded(Game170ResponseHelper.JpMap[currentGroup.CollectCount.GetValueOrDefault()]);
                        }
                    }
                }
            }
            // Every change above has already been made at this point. The zero-length action only
            // lets callers place the recovery step inside a sequence.
            return new EmptyIntervalAction(0);
        }

        /// <summary>
        /// Only the buffer lines outside the visible range 0 to LineCount-1 are changed: negative
        /// indices above and indices of LineCount or more below. Each entity there gets a random id
        /// from idsToReplace, which must not be empty.
        /// </summary>
        public void ReplaceInvisibleEntities(List<int> idsToReplace)
        {
            for (var reel = 0; reel < _reelEngine.ReelConfig.ReelCount; reel++)
            {
                // For example, with LineCount 6, one line above and one below, the loop visits
                // lines -1 to 6 and changes only -1 and 6.
                var endLine = _reelEngine.ReelConfig.LineCount + _reelEngine.InternalConfig.AdditionalBottomLines;
                var startLine = -(int) _reelEngine.InternalConfig.AdditionalUpLines;
                
                for (var line = startLine; line < endLine; line++)
                {
                    if (line >= 0 && line < _reelEngine.ReelConfig.LineCount)
                    {
                        // лезем проверять только невидимые иконки
                        continue;
                    }

                    var entities = _reelEngine.GetStopedEntities(reel, line, true);
                    var lockedIds = idsToReplace;
                    foreach (var entity in entities)
                    {
                        var id = lockedIds[_random.Next(lockedIds.Count)];
                        if (line > 5)
                            id += IconRespinShift;        
                        Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, id);
                    }
                }
            }
        }

        /// <summary>
        /// Each position's stopped entities are set to blankIconId unless their current
        /// DrawableIndex is in ignoreIcons. A null position is treated as position 0.
        /// </summary>
        public void SetBlankIcons(IList<int?> blankIconsPositions, int blankIconId, List<int> ignoreIcons = null)
        {
            foreach (var position in blankIconsPositions)
            {
                var reel = _reelEngine.GetReelByPosition(position.GetValueOrDefault());
                var line = _reelEngine.GetLineByPosition(position.GetValueOrDefault());
                var entities = _reelEngine.GetStopedEntities(reel, line, true);
                foreach (var entity in entities)
                {
                    if (ignoreIcons != null && ignoreIcons.Contains(entity.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex")))) continue;
                    Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, blankIconId);
                }
            }
        }

        public void ReplacePrizeIconsForRespinStart(ISpinResponse response)
        {
            var groups = response.SpecialSymbolGroups.Where(x => x.Type == "SymbolPrize").ToList();
            foreach (var symbol in groups)
            {
                var index = symbol.Positions.FirstOrDefault() ?? 0;

                // получаем информацию о текущем значении приза на иконке
                var description = Game170ResponseHelper.BuildIconDescription(response, index);

                var entity = _reelEngine.IconAnimationHelper.GetEntities(index).FirstOrDefault();
                
                var id = _reelEngine.GetLineByPosition(index) > 2 ? 31 : 11;
                
                Game141HelperComponent.ReplaceEntityId(_reelEngine, _iconResourceProvider, entity, id);
                Game141HelperComponent.AddIconToEntity(_reelEngine, _iconResourceProvider, entity);
                // ForceUpdateIcon raises NeedUpdate first, so the value is written even if an
                // earlier update already cleared the flag.
                Game170IconValueUpdater.ForceUpdateIcon(_reelEngine.EntityEngine, entity, description);
            }
        }
    }
}
