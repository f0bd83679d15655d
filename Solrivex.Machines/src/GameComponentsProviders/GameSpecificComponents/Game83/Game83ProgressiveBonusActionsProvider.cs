/*
 * Drives the progressive-collect display in this game's free spins. Its scene is the free-spins
 * logo's "progressive" child, not a separately loaded scene. The constructor subscribes to
 * free-spins recovery, the end-of-free-spins popup and the scatter bonus finishing, so the bar is
 * shown, hidden or reset when those happen. Multiplier labels are recomputed from the response's
 * "CollectedSymbolPosition" group after each progressive scene action and at the end of recovery.
 * Each entry point first raises the logo and the contest view above the HUD.
 */
using System.Linq;
using Solrivex.Common.Controllers;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Contests.Controllers;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameConfig;
using ReelEngine.GameStateMachine;
using ReelEngine.GameStateMachine.Transitions;
using ReelEngine.NetAPI;
using ReelEngine.Utils;
using EmptyAction = Pulse.Actions.Interval.EmptyIntervalAction;
using Solrivex.Machines.Slots.GameComponentsProviders.ProgressiveBonus;


namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game83
{
    public class Game83ProgressiveBonusActionsProvider : ProgressiveBonusActionsProvider
    {
        /// <summary>
        /// Cap on the collected count: recovery steps at or above it pin to the last step, and the
        /// multiplier math never uses a larger count.
        /// </summary>
        const int MAX_COUNT = 50;
        public Game83ProgressiveBonusActionsProvider(ServiceContainer container, string movingSceneName,
            string progressiveSceneName, int stepsCount, string progressiveHolderId, string destinationHolderName)
            : base(container, movingSceneName, progressiveSceneName, stepsCount, progressiveHolderId, destinationHolderName, 800)
        {
            // The lambda reads CurrentResponse when the state is entered, so it sees the restored
            // spin's response.
            _gameStateMachine.FreeSpinsRecovery.Entered += () => ShowProgressiveBonus(_gameStateMachine.CurrentResponse);
            _gameStateMachine.EndFreeSpinsPopup.Entered += HideProgress;
            var scatter = Container.GetService<ScatterGameProvider>();
            scatter.BonusFinished += ScatterFinished;
        }

        void ScatterFinished(BonusFinishedArgs finishedArgs)
        {
            ShowLogoAboveHud();
            // Only a scatter pick whose last selected view name contains "fsoption3" resets the
            // progressive scene to "default".
            if (finishedArgs.LastSelectedView.Contains("fsoption3"))
            {
                _progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        protected void ShowProgressiveBonus(ISpinResponse response)
        {
            ShowLogoAboveHud();
            var bonusTrigger =
                response.SpecialSymbolGroups?.FirstOrDefault(
                    group => group.Type == "CollectedSymbolPosition");
            var fsoption = response.SpecialSymbolGroups?.FirstOrDefault(group => group.Type.Contains("fsoption3"));
            // Resets to "default" only when the response has an "fsoption3" group but no
            // collected-symbol group; if collected symbols exist, nothing is sent here.
            if (bonusTrigger == null && fsoption != null)
            {
                _progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }

        public override void ProgressiveRecovery(int step, double currentWin, bool resetWhenCollectingComplete)
        {
            ShowLogoAboveHud();
            var originalStep = step;
            // Maps the raw step onto the bar: below MAX_COUNT it wraps by _stepsCount, otherwise
            // it pins to the last step. With 10 steps, 23 becomes 3 and 60 becomes 9.
            step = step < MAX_COUNT ? step % _stepsCount : _stepsCount - 1;
            var node  = _progressiveScene.FindById(_progressiveHolderId);
            node.StateMachine.Restart();
            node.StateMachine.SendEvent(new ParamEvent<string>("default"));
            // While free spins are past their "started" event, the holder also gets "fs".
            if (_gameStateMachine.CurrentResponse.FreeSpinsInfo != null && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
            {
                node.StateMachine.SendEvent(new ParamEvent<string>("fs"));
            }
            // A full bar with resetWhenCollectingComplete set and an original step under 49
            // restarts at 0 with no step event. With 10 steps, an original 19 maps to 9 and is
            // reset here.
            if (step == _stepsCount - 1 & resetWhenCollectingComplete && originalStep < 49)
            {
                step = 0;
            }
            else
            {
                node.StateMachine.SendEvent(new ParamEvent<string>("step_" + step));
            }
            _currentStep = step;
            UpdateMultProgressive();
        }

        void ShowLogoAboveHud()
        {
            var logo = Container.GetService<FreeSpinsLogoProvider>().LogoNode;

            // Make sure we're in front of the HUD!
            logo.DrawOrder = 851;

            // If a contest is ongoing, make sure we're in front of the Contest View!
            var controller = Container.GetService<GameOperation>().Controller.GetChild<CompositeContestController>();
            // The contest view is set one above the logo, so it ends up at 852.
            controller.View.DrawOrder = logo.DrawOrder + 1;
        }

        public override AbstractAction ProgressiveSceneAction(int symbolId, double symbolWin)
        {
            // Appends the multiplier refresh after the base action, so the labels change only once
            // that action has finished.
            return new SequenceAction(base.ProgressiveSceneAction(symbolId, symbolWin), new FuncIntervalAction(UpdateMultProgressive, true));
        }

        void UpdateMultProgressive()
        {
            var bonusTrigger =
                _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.FirstOrDefault(
                    group => group.Type == "CollectedSymbolPosition");
            // Multipliers appear only after at least one full bar, meaning a CollectCount of
            // _stepsCount or more. Below that, the labels are left untouched.
            if (bonusTrigger != null && bonusTrigger.CollectCount >= _stepsCount)
            {
                var count = bonusTrigger.CollectCount >= MAX_COUNT ? MAX_COUNT : bonusTrigger.CollectCount;
                // With 10 steps and a CollectCount of 37: count is 37 and mul is 3, so
                // multiplier_0 shows 37 % 10 / 5 + 3 = 4 and multiplier_1 shows 3. A count of 50
                // or more is capped and gives 5 on both labels.
                var mul = count / _stepsCount;
                var node0 = _progressiveScene.FindById("multiplier_0");
                node0.StateMachine.SendEvent(new ParamEvent<string>("mult"));
                (node0.FindById("multipler_text") as BitmapTextNode).Text =
                    "" + (count %_stepsCount / 5 + mul);
                
                var node1 = _progressiveScene.FindById("multiplier_1");
                node1.StateMachine.SendEvent(new ParamEvent<string>("mult"));
                (node1.FindById("multipler_text") as BitmapTextNode).Text = "" + mul;
            }
        }

        void HideProgress()
        {
            // Hides the scene and returns both multiplier nodes to "no_mult", undoing what
            // UpdateMultProgressive turned on.
            _progressiveScene.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            var node0 = _progressiveScene.FindById("multiplier_0");
            node0.StateMachine.SendEvent(new ParamEvent<string>("no_mult"));
            var node1 = _progressiveScene.FindById("multiplier_1");
            node1.StateMachine.SendEvent(new ParamEvent<string>("no_mult"));
				   
        }

        protected override void InitProgressiveScene(ServiceContainer container, string progressiveSceneName, bool progressiveLogo, ISlotContentManagerProvider slotContentManagerProvider)
        {
            var logo = container.GetService<FreeSpinsLogoProvider>().LogoNode;
            // The scene is looked up under the free-spins logo node rather than built from
            // progressiveSceneName, and it is flagged as shared.
            _progressiveScene = logo.FindById("progressive"); ;
            _progressiveSceneShared = true;
        }

        public override AbstractAction MovingSceneAction(int position)
        {
            // Waits through an EmptyAction of 1200 before the base moving-scene action runs.
            return new SequenceAction(new EmptyAction(1200), base.MovingSceneAction(position));
        }
    }
}
