/*
 * Shows an epic-win popup that counts the win from 1 up to the total while the popup's text
 * animation runs, then ends the text, hides the popup and closes it. InitSubscriptions has to run
 * first: it looks up the popup, close-time, checkbox and text nodes, subscribes to their state
 * machines and wires a skip path. ShowWin builds one action tree on the activator with two
 * parallel branches, one for coin sound and count-up and one for text, hide and close. The skip
 * path ends both stored actions and switches the popup to "static".
 */
using System;
using System.Collections.Generic;

using Solrivex.Features.Bonus.Wrappers;
using Solrivex.Machines.Slots.Common.Analytics;
using Solrivex.Machines.Slots.Common.Popups.Views;
using Solrivex.Machines.Slots.GameComponentsProviders.EpicWin;

using MetroLog;

using MinigameEngine.Execute;
using MinigameEngine.Execute.Executors;

using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game175
{
    public class Game175ExtendedEpicWinPopupView : EpicWinPopupView
    {
        /// <summary>
        /// Set in ShowWin and ended by the skip handlers; holds the text animation branch that
        /// lasts winDuration.
        /// </summary>
        private AbstractAction _animationAction;

        /// <summary>
        /// Set in ShowWin and ended by the skip handlers together with _animationAction.
        /// </summary>
        private AbstractAction _incrementWinAction;

        /// <summary>
        /// Its "length" state duration is the time the closing text phase takes, which is taken out
        /// of the count-up time.
        /// </summary>
        private Node _closeTime;

        public Game175ExtendedEpicWinPopupView(Node parent, Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics) : base(parent, view, soundScene, configuration, slotAnalytics)
        {
        }

        public override void InitSubscriptions(Node view, Node soundScene, EpicWinConfiguration configuration, SlotAnalytics slotAnalytics)
        {
            _activator = new ActionActivator(_viewContainer.Game);

            _closeTime = view.FindById("closeTime");
            _popupNode = view.FindById("popup");
            _closeBtn = view.FindById<ButtonNode>("closeBtn");
            _shareChb = view.FindById<CheckBoxNode>("ShareChb");
            _textNodes = _popupNode.FindAllById<Node>("text");
            _soundNode = soundScene;
            _configuration = configuration;
            _slotAnalytics = slotAnalytics;

            _popupNode.StateMachine.EventPosted += OnPopupNodeEventPosted;
            _soundNode.StateMachine.EventPosted += OnSoundNodeEventPosted;
            _shareChb.StateMachine.EventPosted += OnShareCheckboxEventPosted;

            foreach (var textNode in _textNodes)
            {
                textNode.StateMachine.EventPosted += OnTextNodeEventPosted;
            }

            // The touch area starts half a view size up and left and is twice the view size, so a
            // 100×60 view accepts touches from x -50 to 150 and y -30 to 90.
            view.TouchableArea = new Rectangle(-view.BoundingRect.Width / 2, -view.BoundingRect.Height / 2, view.BoundingRect.Width * 2, view.BoundingRect.Height * 2);
            view.IsTouchable = true;

            // With no close button in the view, a touch anywhere in that enlarged area skips the
            // popup; e.Accept marks the touch as handled.
            if (_closeBtn == null)
            {
                view.TouchEvent += (sender, e) =>
                {
                    Log.Trace("Closed by user");

                    _slotAnalytics.Track("EpicWinPopupSkip", 1);
                    e.Accept();
                    _animationAction.End();
                    _incrementWinAction.End();
                    BaseStateExtension.SwitchToState(_popupNode.StateMachine, "static");
                };
            }
            else
            {
                _closeBtn.Clicked += () =>
                {
                    Log.Trace("Closed by user");

                    _slotAnalytics.Track("EpicWinPopupSkip", 1);
                    _animationAction.End();
                    _incrementWinAction.End();
                    BaseStateExtension.SwitchToState(_popupNode.StateMachine, "static");
                };
            }
        }

        public override async void ShowWin(string winName, double totalWin)
        {
            // Stops any earlier action tree before a new one is assigned and started.
            _activator.Stop();
            var winDuration = _popupNode.StateMachine.GetStateDuration(winName);

            var searchDuration = _closeTime.StateMachine.GetStateDuration("length");
            // The count-up ends before the close-time phase, so for example a win state of 5000
            // and a "length" state of 1000 give 4000 for counting.
            var incrementingDuration = winDuration - (searchDuration);

            var incrementWinAction = new InterpolateIntervalAction<double>()
            {
                Duration = incrementingDuration,
                StartValue = 1,
                EndValue = totalWin,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount
            };

            // The display shows 0 until the first interpolated tick, which starts from 1.
            SetWinAmount(0);

            // Interpolated values are rounded, so the counter only shows whole amounts.
            incrementWinAction.ValueChange += (value) => SetWinAmount(Math.Round(value));
            _incrementWinAction = incrementWinAction;

            _animationAction = new SequenceAction(
                new FuncIntervalAction(() => StartTextAnimation()),
                new EmptyIntervalAction(winDuration));

            // After the text animation: the text ends during searchDuration, the popup is hidden
            // during ClosePopupDelay, and then Close runs.
            var popupEndSeq = new List<AbstractAction>();

            popupEndSeq.Add(new ParallelAction(
                new FuncIntervalAction(() => EndTextAnimation()),
                new EmptyIntervalAction(searchDuration)));

            popupEndSeq.Add(new ParallelAction(
                        new FuncIntervalAction(() => HideWin(winName)),
                        new EmptyIntervalAction(_configuration.ClosePopupDelay)));

            popupEndSeq.Add(new FuncIntervalAction(() => Close()));

            // SwitchWinType runs first so the sound and popup states are set before the count-up
            // and the text timeline start side by side.
            _activator.Action = new SequenceAction(
                    new FuncIntervalAction(() => SwitchWinType(winName)),
                    new ParallelAction(
                        new SequenceAction(
                            new FuncIntervalAction(() => _soundNode.StateMachine.SendEvent(new ParamEvent<string>("coins"))),
                            _incrementWinAction,
                            new FuncIntervalAction(() =>
                            {
                                // Sets the exact total after the count-up, because the
                                // last interpolated tick may not land exactly on it. It also
                                // silences the coin loop.
                                SetWinAmount(totalWin);
                                _soundNode.StateMachine.SendEvent(new ParamEvent<string>("empty"));
                            })),
                        new SequenceAction(
                            _animationAction,
                            new SequenceAction(popupEndSeq))));
            _activator.Start();

            // ShowWin is async void, so the caller gets control back at this await while the popup
            // executor keeps running.
            var popupWaitTweenExecutor = new StateExecutor("popup", null, "listener", "counter", null, null, null);
            await popupWaitTweenExecutor.Play(new MessageContext(), new ExecuteHelper(new NodeWrapper(_popupNode)), System.Threading.CancellationToken.None);
        }

        /// <summary>
        /// Sending the same win name to both state machines keeps the sound scene and the popup
        /// visuals in the same win tier.
        /// </summary>
        public override void SwitchWinType(string winName)
        {
            _soundNode.StateMachine.SendEvent(new ParamEvent<string>(winName));
            _popupNode.StateMachine.SendEvent(new ParamEvent<string>(winName));
        }

        /// <summary>
        /// Virtual so a subclass can change how the popup hides; here it only posts "hide" to the
        /// popup.
        /// </summary>
        public virtual void HideWin(string winName)
        {
            _popupNode.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }
    }
}
