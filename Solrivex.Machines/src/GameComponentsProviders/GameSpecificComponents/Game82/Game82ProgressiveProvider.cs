/*
 * Drives the progressive meter, two jackpot icons and the picks counter on the slot and logo nodes
 * from spin responses and bonus results. The constructor's marker names the special symbol group
 * whose collect count sets the meter step. Entering Init and entering BeginBonus both run
 * CheckStates. Leaving Bonus resets the display when the marker count is 2, and the bonus
 * provider's BonusFinished event adds won attempts. _currentPicks is the running picks total
 * shared by these handlers.
 */
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game82
{
    public class Game82ProgressiveProvider : GameComponentProvider
    {
        /// <summary>
        /// String events sent as ParamEvent to display node state machines. The step event is
        /// "step_" followed by a collect count.
        /// </summary>
        private const string ENABLE_STATE = "default";
        private const string DISABLE_STATE = "dis";
        
        private const string PROGRESSIVE_NODE = "progressive";
        private const string PROGRESSIVE_STEP_STATE = "step_";
        private const string PROGRESSIVE_DEFAULT_STATE =  "default";
        
        private const string PICKS_NODE = "picks";

        private readonly GameStateMachine<ISpinResponse> _gameStateMachine;
        private readonly GameResourcesProvider _gameResourceProvider;
        
        private readonly FreeSpinsLogoProvider _logoProvider;
        
        /// <summary>
        /// Running total shown in "picks_text". CheckStates sets it from the response, a reset
        /// clears it and bonus results increase it.
        /// </summary>
        private int _currentPicks = 0;

        public Game82ProgressiveProvider(ServiceContainer container, string marker) : base(container)
        {
            _gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _gameResourceProvider = container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

            _logoProvider = container.GetService<FreeSpinsLogoProvider>();

            // Each handler reads CurrentResponse when the state event fires, not when the
            // subscription is made.
            _gameStateMachine.Init.Entered += () => RecoverProgressive(_gameStateMachine.CurrentResponse, marker);
            _gameStateMachine.BeginBonus.Entered += () => ShowAnimation(_gameStateMachine.CurrentResponse, marker);
            _gameStateMachine.Bonus.Exited += () => ExitBonus(_gameStateMachine.CurrentResponse, marker);
            
            // Resolved after the state machine hooks are attached. Each finished bonus round can
            // add attempts to the picks total.
            BonusGameProvider bonusGameProvider = Container.GetService<BonusGameProvider>();
            bonusGameProvider.BonusFinished += BonusFinished;
        }

        protected void RecoverProgressive(ISpinResponse response, string marker)
        {
            CheckStates(response, marker);
        }

        private void CheckStates(ISpinResponse response, string marker)
        {
            SpecialSymbolGroup platinumSymbolGroup = response.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == marker);
            // The meter moves to "step_" plus the count unless the count is exactly 2 with no
            // bonus info. For example, count 1 sends "step_1", and count 2 sends "step_2" only
            // when BonusInfo is present. A null count is unequal to 2 and builds "step_".
            if (platinumSymbolGroup != null && (platinumSymbolGroup.CollectCount != 2 || response.BonusInfo != null))
            {
                _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).StateMachine.SendEvent(new ParamEvent<string>(PROGRESSIVE_STEP_STATE + platinumSymbolGroup.CollectCount));
            }
            
            SpecialSymbolGroup mysterySymbolGroup = response.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "jackpot_0_key");
            // Each jackpot icon is enabled when its key group is present and disabled otherwise. A
            // null SpecialSymbolGroups list disables both icons.
            _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).FindById("icon_0").StateMachine.SendEvent(new ParamEvent<string>(mysterySymbolGroup != null ? ENABLE_STATE : DISABLE_STATE));
            
            SpecialSymbolGroup gitaSymbolGroup = response.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "jackpot_1_key");
            _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).FindById("icon_1").StateMachine.SendEvent(new ParamEvent<string>(gitaSymbolGroup != null ? ENABLE_STATE : DISABLE_STATE));
            
            SpecialSymbolGroup bonusPicksSymbolGroup = response.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == "BonusTotalAttempts");
            // A non-zero attempts count shows the picks node and its number. A missing group or a
            // zero count hides the node and clears the total.
            if (bonusPicksSymbolGroup != null && bonusPicksSymbolGroup.CollectCount != 0)
            {
                _logoProvider.LogoNode.FindById(PICKS_NODE).StateMachine.SendEvent(new ParamEvent<string>(PROGRESSIVE_DEFAULT_STATE));
                // For example, a collect count of 3 shows "3" and sets the running total to 3.
                _logoProvider.LogoNode.FindById<BitmapTextNode>("picks_text").Text = bonusPicksSymbolGroup.CollectCount.GetValueOrDefault(0).ToString();
                _currentPicks = bonusPicksSymbolGroup.CollectCount.GetValueOrDefault(0);
            }
            else
            {
                _logoProvider.LogoNode.FindById(PICKS_NODE).StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _currentPicks = 0;
            }
        }

        protected void ShowAnimation(ISpinResponse response, string marker)
        {
            CheckStates(response, marker);
        }

        protected void ExitBonus(ISpinResponse response, string marker)
        {
            SpecialSymbolGroup platinumSymbolGroup = response.SpecialSymbolGroups?.FirstOrDefault(group => group.Type == marker);
            // Reset happens only when the marker group's count is 2, with null treated as 0. The
            // meter returns to default, and the picks are hidden and cleared.
            if (platinumSymbolGroup != null && platinumSymbolGroup.CollectCount.GetValueOrDefault() == 2)
            {
                _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).StateMachine.SendEvent(new ParamEvent<string>(PROGRESSIVE_DEFAULT_STATE));
                
                _logoProvider.LogoNode.FindById(PICKS_NODE).StateMachine.SendEvent(new ParamEvent<string>("hide"));
                _currentPicks = 0;
                
                // Each icon receives the default state first and then the disabled state, in that
                // order.
                _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).FindById("icon_0").StateMachine.SendEvent(new ParamEvent<string>(PROGRESSIVE_DEFAULT_STATE));
                _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).FindById("icon_0").StateMachine.SendEvent(new ParamEvent<string>(DISABLE_STATE));
                
                _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).FindById("icon_1").StateMachine.SendEvent(new ParamEvent<string>(PROGRESSIVE_DEFAULT_STATE));
                _gameResourceProvider.SlotNode.FindById(PROGRESSIVE_NODE).FindById("icon_1").StateMachine.SendEvent(new ParamEvent<string>(DISABLE_STATE));
            }
        }

        protected virtual void BonusFinished(BonusFinishedArgs bonusFinishedArgs)
        {
            if (bonusFinishedArgs != null)
            {
                // Looks for an "attempts" extra value on the first selected button of the bonus
                // round. If there is none, the picks stay unchanged.
                IExtraGain gain = bonusFinishedArgs.Response.currentRound.selectedButtons.First()?.extraValues?.FirstOrDefault(item=>item.type=="attempts");
            
                if (gain != null)
                {
                    // When the picks are hidden (total 0), the node is shown before the number is
                    // written.
                    if(_currentPicks == 0)
                    {
                        _logoProvider.LogoNode.FindById(PICKS_NODE).StateMachine.SendEvent(new ParamEvent<string>(PROGRESSIVE_DEFAULT_STATE));
                    }
                    // The gain is cast to int and added; for example, a total of 2 plus a gain of
                    // 3 shows "5".
                    _currentPicks += (int)gain.value;
                    _logoProvider.LogoNode.FindById<BitmapTextNode>("picks_text").Text = _currentPicks.ToString();
                }
            }
        }
    }
}
