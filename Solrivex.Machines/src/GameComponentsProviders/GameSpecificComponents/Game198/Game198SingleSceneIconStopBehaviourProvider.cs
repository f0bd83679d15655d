/*
 * Decides, for each stopped icon, whether IsWinPossible reports it as a possible win. Scatters are
 * symbol 1 on any row or 1400 on rows 0 to 2, and they must build up reel by reel. The second
 * class formats and draws icon values: it blanks values under 0.1, sets text nodes, replays
 * per-node inner-state events and then sends the description's own state to the icon node.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.GameComponentsProviders.ExtendedComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.IconStopbehaviors;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues;
using Solrivex.Machines.Slots.GameComponentsProviders.IconWithValues.Systems;
using Pulse;
using Pulse.Entities;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using reelengine.pcl.src.GameComponentsProviders;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game198
{
    public class Game198SingleSceneIconStopBehaviourProvider: SingleSceneIconStopBehaviourWithFSSupportProvider
    {
        public Game198SingleSceneIconStopBehaviourProvider(
            ServiceContainer container,
            List<int> skipPositions = null, 
            bool disableSingleSpinningDuringStb = false) : base(container, skipPositions, disableSingleSpinningDuringStb)
        {
        }

        /// <summary>
        /// Row 3 is excluded only for 1400, so a 1400 at row index 3 is not a scatter while symbol
        /// 1 counts on any row.
        /// </summary>
        private bool IsFullScatterSymbol(int symbolId, int line) => symbolId == 1 || line < 3 && symbolId == 1400;

        private bool IsScatterWin(int symbolId, int reel, int line)
        {
            if (!IsFullScatterSymbol(symbolId, line))
            {
                return false;
            }
            
            // Reel 0 always qualifies, reel 2 needs exactly one earlier scatter and reel 5 exactly
            // two. A scatter on any other reel is never a possible win.
            if (reel == 0)
            {
                return true;
            }

            // Counts scatters on every reel before this one. For example, one scatter on reel 0
            // and none on reel 1 gives 1, so a scatter on reel 2 is a possible win.
            var scatterAmount = 0;
            for (var prevReel = 0; prevReel < reel; prevReel++)
            {
                scatterAmount += _gameStateMachine.CurrentResponse.ViewReels[prevReel].Select((symbol, line) => (symbol, line)).Count(symbolLine => IsFullScatterSymbol(symbolLine.symbol, symbolLine.line));
            }

            if (reel == 2)
            {
                return scatterAmount == 1;
            }

            if (reel == 5)
            {
                return scatterAmount == 2;
            }

            return false;
        }
        
        protected override bool IsWinPossible(int symbolId, int reel, int line)
        {
            // This check comes first, so a 1400 on rows 0 to 2 is judged only by the scatter rule
            // and never reaches the row 3 check below.
            if (IsFullScatterSymbol(symbolId, line))
            {
                return IsScatterWin(symbolId, reel, line);
            }
            
            // Any symbol above 1000 on row index 3 is never a possible win, including a 1400
            // there.
            if (symbolId > 1000 && line == 3)
            {
                return false;
            }

            if (symbolId == 11)
            {
                if (reel == 0 || reel == 1)
                {
                    return true;
                }
                else
                {
                    // On reel 2 and later, symbol 11 counts only inside the freeRespin free-spin
                    // round.
                    return _gameStateMachine.CurrentResponse.IsFreeSpins && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Name == "freeRespin";
                }
            }
            return base.IsWinPossible(symbolId, reel, line);
        }

        
    }
    
    internal class Game198MultiSceneIconWithValuesSystems : MultiSceneIconValuesSystems
    {
        protected override string FormatValue(MultiSceneIconValueDescription description)
        {
            // Blanks zero, negative and small positive values such as 0.05, while a null value
            // skips this and uses the base format.
            if (description.NumberValue<0.1 && description.NumberValue != null)
            {
                return "";
            }
            return base.FormatValue(description);
        }

        public Game198MultiSceneIconWithValuesSystems(ServiceContainer container) : base(container)
        {
        }
        
        public override void RenderIconValueInternal(Entity entity, Node node, MultiSceneIconValueDescription valueDescription)
        {
            var valueTextNodes = node.FindAllById<BitmapTextNode>(valueDescription.ValueTextNodeId);
            var haveInnerStatesData = valueDescription is MultiSceneIconValueDescriptionWithInnerStates { InnerStates: not null };

            // Returns early only when there is neither a text node nor inner-state data, so an
            // icon with arrows but no text node is still drawn.
            if ((valueTextNodes == null || valueTextNodes.Count == 0) && !haveInnerStatesData)
            {
                return;
            }
            var text = FormatValue(valueDescription);
            // Explicit text from a text description replaces the formatted number.
            if (valueDescription is MultiSceneIconValueDescriptionWithText { HasText: true } textValueDescription)
            {
                text = textValueDescription.Text;
            }

            if (valueTextNodes != null && valueTextNodes.Count > 0)
            {
                foreach (var valueTextNode in valueTextNodes)
                {
                    valueTextNode.Text = text;
                }
            }

            if (haveInnerStatesData)
            {
                var innerStatesValueDescription = (MultiSceneIconValueDescriptionWithInnerStates)valueDescription;
                // For each map entry, every child with that id gets the listed events in list
                // order.
                foreach (var innerState in innerStatesValueDescription.InnerStates)
                {
                    var nodes = node.FindAllById<Node>(innerState.Key);
                    foreach (var innerNode in nodes)
                    {
                        foreach (var @event in innerState.Value)
                        {
                            innerNode.SendEventIfNeeded(@event);
                        }
                    }
                }
            }

            
            // The description's own state goes to the icon node after the inner states.
            if (!string.IsNullOrWhiteSpace(valueDescription.State))
            {
                node.SendEventIfNeeded(valueDescription.State);
            }
        }
    }
}
