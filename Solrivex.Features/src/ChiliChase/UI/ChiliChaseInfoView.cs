/*
 * View for the info popup. Scene work runs inside ContextMarshaller.Marshal on the game context.
 * It can report whether page 0 is active, and it can push the challenge type and per-round
 * progress into the scene.
 */
using Solrivex.BaseViews.Popups;
using Solrivex.Common.Util;
using Solrivex.Features.ChiliChase.Services;
using Solrivex.Network.Api.ChallengeCampaign.Dto;
using Pulse;
using Pulse.Scene;

namespace Solrivex.Features.ChiliChase.UI
{
    public class ChiliChaseInfoView : PopupsChiliChasePopupsInfoViewBase
    {
        public ChiliChaseInfoView(Node root) : base(root)
        {
        }

        /// <summary>
        /// The result is written to a captured local, so the returned value depends on the lambda
        /// having run by the time Marshal returns.
        /// </summary>
        public bool IsPage0()
        {
            var res = false;
            ContextMarshaller.Marshal(Game, () =>
            {
                res = Modes.StateMachine.AnyActiveState("page_0");
            });
            return res;
        }
        
        public void Setup(ChiliChaseStateResponse state)
        {
            ContextMarshaller.Marshal(Game, () =>
            {
                // A single UI constant selects the state on four separate nodes and also builds
                // the ids of the round nodes.
                var typeStr = ChiliChaseExtensions.ChallengeTypeToUiConstant(state.CurrentChallengeType);
                ChiliStates.SendEvent(typeStr);
                Indicator.SendEvent(typeStr);
                Logo.SendEvent(typeStr);
                Pepper.SendEvent(typeStr);
                
                // Three round slots are filled, with indexes 0 to 2.
                for (var i = 0; i < 3; i++)
                {
                    var roundResult = ChiliStates.FindById($"{typeStr}Progress_{i}");
                    // RoundNumber counts from 1 and is turned into a 0-based index. For example,
                    // RoundNumber 2 gives index 1, so slot 0 is done, slot 1 is in_progress and
                    // slot 2 is un_done. A missing RoundNumber gives -1, so every slot is un_done.
                    var currentRoundNumber = state.RoundNumber.GetValueOrDefault() - 1;
            
                    roundResult.SendEvent(i < currentRoundNumber
                        ? "done"
                        : i == currentRoundNumber ? "in_progress" : "un_done");
                    
                    // A null WonByRound list, or one shorter than the slot index, shows 0 for that
                    // round.
                    var wonByRound = (state.WonByRound != null) && (i < state.WonByRound.Count) ? state.WonByRound[i] : 0;
                    roundResult.FindById<BitmapTextNode>("MildWinTxt").Text = NumberFormatter.Format(wonByRound);
                    roundResult.FindById<BitmapTextNode>("roundNumberTxt").Text = NumberFormatter.Format(i + 1);
        
                    // Done rounds get a full bar. The current round gets the state's progress
                    // value.
                    roundResult.FindById<ProgressBarNode>($"{typeStr}Progress").Numeric.SetValues(0, i < currentRoundNumber
                        ? 1
                        : i == currentRoundNumber ? (float)state.GetProgressPercent() : 1, 1);
                }
            });
        }
    }
}
