/*
 * Shows per-index jackpot amounts on text nodes under the slot game's root node and animates
 * changes between them. Amounts come from the jackpots group of the current spin response, or of
 * the previous response when the current one has none, raised by the configured-bet controller's
 * current jackpots whenever any of those is non-zero. Entering the Init state wires a counting
 * action into each animation node's "anim" state once, entering Stop and bet changes refresh the
 * amounts, and a finished bonus drops the won jackpot back to its initial value.
 * _jackpotCurrentUpdate keeps the last amount each counter reached, which decides whether a
 * refresh animates or only sets the text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using Solrivex.Common.Util;

namespace Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot
{

    public class MultiSpinWithJackpotsPersonalJackpotProvider : GameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> _GameStateMachine;
        /// <summary>
        /// Text nodes cached by jackpot index, filled by GetJackpotTextNode; an index whose node
        /// was not found is left out, so it is looked up again on the next call.
        /// </summary>
        protected readonly Dictionary<int, BitmapTextNode> _jackpotValueNodes = new Dictionary<int, BitmapTextNode>();
        private readonly Node _root;
        private readonly Dictionary<int, Node> _jackpotAnimNodes = new Dictionary<int, Node>();
        /// <summary>
        /// Passed to string.Format with the jackpot index as its only argument, so it needs a {0}
        /// placeholder to give each index its own node id.
        /// </summary>
        private readonly string _jackpotValueNodeIdFormat;
        private readonly string _jackpotAnimNodeIdFormat;
        /// <summary>
        /// Matched against the bonus's last selected view; the first run of digits in the match is
        /// taken as the jackpot index.
        /// </summary>
        protected readonly string _bonusSelectedViewRegex;
        /// <summary>
        /// Last amount each jackpot reached, written when a counting action ends or a bonus
        /// finishes. A refresh compares response amounts against it: equal amounts only reset the
        /// text, while a missing or different entry replays the animation.
        /// </summary>
        protected readonly Dictionary<int, double> _jackpotCurrentUpdate = new Dictionary<int, double>();
        private int _textIncrementDuration;
        /// <summary>
        /// Keeps OnInitialize to one run; a second run would wrap the anim state's enter action
        /// again and start two counters per jackpot.
        /// </summary>
        private bool _initialized;
        private bool _loadScene;
        /// <summary>
        /// May be null; each use is null-checked, and a null controller also means bet changes are
        /// not subscribed.
        /// </summary>
        protected JackpotConfiguredBetsController _jackpotConfiguredBetsController;
        private SlotSession _slotSession;

        /// <summary>
        /// All services are resolved here, so they must be registered in the container before this
        /// provider is built.
        /// </summary>
        public MultiSpinWithJackpotsPersonalJackpotProvider(ServiceContainer container, string jackpotValueNodeIdFormat,
            string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration, bool loadScene = false) : base(container)
        {
            _jackpotConfiguredBetsController = Container.GetService<JackpotConfiguredBetsController>();
            _slotSession = Container.GetService<SlotSession>();
            _GameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _root = Container.GetService<reelengine.pcl.ISlotGame>().GameNode;
            _jackpotValueNodeIdFormat = jackpotValueNodeIdFormat;
            _jackpotAnimNodeIdFormat = jackpotAnimNodeIdFormat;
            _bonusSelectedViewRegex = bonusSelectedViewRegex;
            _textIncrementDuration = textIncrementDuration;
            _loadScene = loadScene;
        }

        /// <summary>
        /// Only subscribes; nothing is shown until the state machine enters Init.
        /// </summary>
        public override void Initialize()
        {
            InitializeSubscriptions();
        }

        public virtual void UpdateJackpotValues()
        {
            UpdateJackpotValuesInternal();
        }

        public virtual void ResetJackpotValues()
        {
            ResetJackpotValuesInternal();
        }
        /// <summary>
        /// id must be a valid index into the list from GetResponseInitialJackpotValues, otherwise
        /// the indexer throws.
        /// </summary>
        public virtual void ResetJackpotValue(int id)
        {
            ResetJackpotValueInternal(id);
        }

        protected virtual void InitializeSubscriptions()
        {
            _GameStateMachine.Init.Entered += OnInitialize;
            _GameStateMachine.Stop.Entered += UpdateJackpotValuesInternal;

            if(_jackpotConfiguredBetsController != null)
            {
                // The bet amounts added to each jackpot come from the controller, so a bet change
                // needs a refresh; the userTriggered flag is ignored.
                _slotSession.BetIndexChanged += (userTriggered) => UpdateJackpotValuesInternal();
            }

            var bonusGameProvider = Container.GetService<BonusGameProvider>();
            // BonusGameProvider must be registered, since the result is used without a null check.
            bonusGameProvider.BonusFinished += SetInitialJackpot;
        }

        protected virtual void OnInitialize()
        {
            if (!_initialized)
            {
                if (_loadScene)
                {
                    var provider = Container.GetService<ISlotContentManagerProvider>();
                    // The scene is attached under "contestMovingNode" before any node lookups, so
                    // FindById on _root can reach the jackpot nodes it contains.
                    var jackpotNode = provider.LoadNodeFromContentManagerByAspect(provider.GetSlotContentManager(), "jackpot_mobile.scene");
                    _root.FindById("contestMovingNode").AddChild(jackpotNode);
                }

                // The number of jackpots is the count of response amounts; with an empty list
                // nothing is wired, yet _initialized is still set below.
                List<double> responseValues = GetResponseJackpotValues();

                for (var i = 0; i < responseValues.Count; ++i)
                {
                    Node jackpotAnimNode = GetJackpotAnimNode(i);

                    if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null)
                    {
                        // Only animation nodes with a state machine that has an "anim" state get a
                        // counter; other indexes are shown by SetJackpotValue alone.
                        var jackpotState = jackpotAnimNode.StateMachine.FindStateById("anim");

                        if (jackpotState != null)
                        {
                            var jackpotTextNode = GetJackpotTextNode(i);

                            if (jackpotTextNode != null)
                            {
                                // A copy of the loop variable, so each lambda captures its own
                                // index instead of the single shared i.
                                var index = i;
                                List<double> newJackpotValues = null;

                                // Any existing enter action is kept and runs alongside the
                                // counter; a zero-length empty action stands in when there is
                                // none.
                                jackpotState.EnterAction = new ParallelAction(
                                    jackpotState.EnterAction ?? new EmptyIntervalAction(0),
                                    new SequenceAction(
                                        new LazyAction(() => {
                                            // Amounts are read when the state is entered, not now,
                                            // so the counter targets the response current at that
                                            // time.
                                            newJackpotValues = GetResponseJackpotValues();
                                            // With no recorded amount the counter starts at its
                                            // end value and the text shows that amount at once;
                                            // with 100 recorded and 150 received it counts from
                                            // 100 to 150.
                                            double lastValue = _jackpotCurrentUpdate.ContainsKey(index) ? _jackpotCurrentUpdate[index] : newJackpotValues[index];
                                            return GetIncrementTextAction(index, lastValue, newJackpotValues[index], _textIncrementDuration); 
                                        }),
                                        new FuncIntervalAction( () => {
                                            // Runs after the counter and records its end value so
                                            // the next entry starts from it; the guard covers a
                                            // list shorter than this index.
                                            if(newJackpotValues != null && newJackpotValues.Count > index)
                                            {
                                                _jackpotCurrentUpdate[index] = newJackpotValues[index];
                                            }
                                        }, true)
                                        )
                                    );
                            }
                        }
                    }
                }

                // No amounts are recorded yet, so every index with an animation node gets "anim"
                // here, and the rest are set directly.
                UpdateJackpotValuesInternal();

                _initialized = true;
            }
        }

        /// <summary>
        /// Sets the jackpot named by the bonus's last selected view to its initial amount, plus the
        /// controller's bet amount when any is non-zero, and records it so the next refresh does
        /// not animate from the old amount.
        /// </summary>
        protected virtual void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
        {
            if (bonusFinishedArgs != null)
            {
                var bonusFinishedJackpotIndex = ParseBonusResult(bonusFinishedArgs.LastSelectedView);
                var responsesValues = GetInitialResponseJackpotValues();
                // Requires a parsed index, a text node already cached for it and an initial amount
                // at that index; otherwise nothing changes.
                if (bonusFinishedJackpotIndex >= 0 && _jackpotValueNodes.ContainsKey(bonusFinishedJackpotIndex) && responsesValues != null
                    && responsesValues.Count > bonusFinishedJackpotIndex)
                {
                    var initialJackpotValue = responsesValues[bonusFinishedJackpotIndex];
                    if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null &&
                        _jackpotConfiguredBetsController.CurrentJackpots.Any(x => x != 0))
                    {
                        initialJackpotValue += _jackpotConfiguredBetsController.CurrentJackpots[bonusFinishedJackpotIndex];
                    }
                    SetJackpotValue(bonusFinishedJackpotIndex, initialJackpotValue);
                    _jackpotCurrentUpdate[bonusFinishedJackpotIndex] = initialJackpotValue;

                    // Writes the initial amount back into the response's group so later reads
                    // return it: into DJackPotValues of the current response's group, or, when the
                    // current has none, into JackPotValues of the previous response's group.
                    if ((_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup == null)
                    {
                        if ((_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup != null)
                            (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotValues[bonusFinishedJackpotIndex] =
                                (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotInitialValues[bonusFinishedJackpotIndex];
                    }
                    else
                        (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotValues[bonusFinishedJackpotIndex] =
                            (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotInitialValues[bonusFinishedJackpotIndex];
                }
            }
        }

        /// <summary>
        /// Returns the first digit run inside the regex match, e.g. a match "view12b3" gives 12, or
        /// -1 for null input or no match. A match without digits makes int.Parse throw a
        /// FormatException.
        /// </summary>
        protected virtual int ParseBonusResult(string lastSelectedView)
        {
            if (lastSelectedView != null)
            {
                string result = Regex.Match(lastSelectedView, _bonusSelectedViewRegex).Value;
                if (!string.IsNullOrEmpty(result))
                {
                    return int.Parse(Regex.Match(result, @"\d+").Value);
                }
            }

            return -1;
        }

        /// <summary>
        /// Linear interpolation between the two amounts; at amount 0.5 from 100 to 200 it gives
        /// 150. Each step is rounded with Math.Round, which rounds midpoints to even, before the
        /// text is set.
        /// </summary>
        private AbstractAction GetIncrementTextAction(int jackpotIndex, double startValue, double endValue, int duration)
        {
            InterpolateIntervalAction<double> action = new InterpolateIntervalAction<double>
                                {
                                    Duration = duration,
                                    StartValue = startValue,
                                    EndValue = endValue,
                                    InterpolateFunction = (value1, value2, amount) => value1 + ((value2 - value1)*amount),
                                };

            action.ValueChange += value => SetJackpotValue(jackpotIndex, Math.Round(value));
            return action;
        }

        /// <summary>
        /// For each index, sends "default" then "anim" so the counter wired in OnInitialize can run
        /// when an animation node exists and the amount is new; otherwise sets the text straight to
        /// the response amount, which also covers indexes without an animation node.
        /// </summary>
        private void UpdateJackpotValuesInternal()
        {

            List<double> responseValues = GetResponseJackpotValues();

            for (var i = 0; i < responseValues.Count; ++i)
            {
                Node jackpotAnimNode = GetJackpotAnimNode(i);

                if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null 
                    && (!_jackpotCurrentUpdate.ContainsKey(i) || _jackpotCurrentUpdate[i] != responseValues[i]))
                {
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }
                else
                {
                    SetJackpotValue(i, responseValues[i]);
                }
            }
        }

        /// <summary>
        /// Same choice as UpdateJackpotValuesInternal but against initial amounts; any counter it
        /// triggers still reads GetResponseJackpotValues, and GetResponseInitialJackpotValues may
        /// change the response.
        /// </summary>
        private void ResetJackpotValuesInternal()
        {

            List<double> responseValues = GetResponseInitialJackpotValues();

            for (var i = 0; i < responseValues.Count; ++i)
            {
                Node jackpotAnimNode = GetJackpotAnimNode(i);

                if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null
                    && (!_jackpotCurrentUpdate.ContainsKey(i) || _jackpotCurrentUpdate[i] != responseValues[i]))
                {
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }
                else
                {
                    SetJackpotValue(i, responseValues[i]);
                }
            }
        }

        private void ResetJackpotValueInternal(int id)
        {

            // Side effects of GetResponseInitialJackpotValues happen on every call here, even for
            // a single id.
            List<double> responseValues = GetResponseInitialJackpotValues();

            Node jackpotAnimNode = GetJackpotAnimNode(id);

            if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null
                && (!_jackpotCurrentUpdate.ContainsKey(id) || _jackpotCurrentUpdate[id] != responseValues[id]))
            {
                jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
            else
            {
                SetJackpotValue(id, responseValues[id]);
            }
        }

        /// <summary>
        /// Without a text node for the index nothing is shown and no error is raised.
        /// </summary>
        protected virtual void SetJackpotValue(int jackpotIndex, double jackpotValue)
        {
            BitmapTextNode textNode = GetJackpotTextNode(jackpotIndex);

            if (textNode != null)
            {
                textNode.Text = NumberFormatter.Format(jackpotValue, 2);
            }
        }

        /// <summary>
        /// Falls back from the current response's jackpots group to the previous one, and returns
        /// an empty list when neither has one. Controller amounts are added per index: [100, 500]
        /// with [10, 50] gives [110, 550].
        /// </summary>
        public virtual List<double> GetResponseJackpotValues()
        {
            var response = (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup;

            if(response == null)
            {
                if ((_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup != null)
                    response = (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup;
                else
                    return new List<double>();
            }

            if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null && 
                _jackpotConfiguredBetsController.CurrentJackpots.Any(x => x != 0))
            {
                List<double> jackpotValues = new List<double>();

                // CurrentJackpots must have at least as many entries as DJackPotValues, otherwise
                // the indexer throws.
                for (int i = 0; i < response.DJackPotValues.Count; i++)
                {
                    jackpotValues.Add(response.DJackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                }

                return jackpotValues;
            }

            return response.DJackPotValues;
        }

        /// <summary>
        /// Builds amounts after a jackpot win: when the current response has a "JackPotWin" group,
        /// the index equal to its SymbolId takes its initial amount and the others keep their
        /// current one. Without a win every index takes its initial amount. Example: current [120,
        /// 800], initial [100, 500], SymbolId 1 gives [120, 500].
        /// </summary>
        protected virtual List<double> GetResponseInitialJackpotValues()
        {
            var response = (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup;

            if (response == null)
            {
                if ((_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup != null)
                    response = (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup;
                else
                    return new List<double>();
            }


            if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null &&
                _jackpotConfiguredBetsController.CurrentJackpots.Any(x => x != 0))
            {
                List<double> jackpotValues = new List<double>();

                // Without initial amounts every index keeps its current amount, plus the
                // controller's bet amount.
                if (response.DJackPotInitialValues != null && response.DJackPotInitialValues.Any())
                {
                    SpecialSymbolGroup jackpotWin = null;

                    if(_GameStateMachine.CurrentResponse != null && _GameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        _GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin"))
                    {
                        jackpotWin = _GameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "JackPotWin");

                        // Adds a "JackpotIncrement" group holding the won jackpot's amount before
                        // reset; a repeated call on the same response adds another. A null
                        // SymbolId reads index 0 here.
                        _GameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                        {
                            Type = "JackpotIncrement",
                            TotalJackPotWin = response.DJackPotValues[jackpotWin.SymbolId.GetValueOrDefault()]
                        });
                    }



                    for (int i = 0; i < response.DJackPotInitialValues.Count; i++)
                    {
                        // A null SymbolId never equals i, so with such a win every index keeps its
                        // current amount.
                        if(jackpotWin != null && jackpotWin.SymbolId != i)
                        {
                            jackpotValues.Add(response.DJackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                        }
                        else if (jackpotWin != null && jackpotWin.SymbolId == i)
                        {
                            jackpotValues.Add(response.DJackPotInitialValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);

                            // Writes the initial amount back into the response the same way
                            // SetInitialJackpot does, so later reads of that index return it.
                            if ((_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup == null)
                            {
                                if ((_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup != null)
                                    (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotValues[i] =
                                        (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotInitialValues[i];
                            }
                            else
                                (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotValues[i] =
                                    (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotInitialValues[i];

                        }
                        else
                        {
                            jackpotValues.Add(response.DJackPotInitialValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                        }
                    }
                }
                else
                {
                    for (int i = 0; i < response.DJackPotValues.Count; i++)
                    {
                        jackpotValues.Add(response.DJackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                    }
                }

                return jackpotValues;
            } 
            else if (response.DJackPotInitialValues != null && response.DJackPotInitialValues.Any())
            {
                List<double> jackpotValues = new List<double>();
                SpecialSymbolGroup jackpotWin = null;

                // Same selection without controller amounts; no "JackpotIncrement" group is added
                // in this branch.
                if (_GameStateMachine.CurrentResponse != null && _GameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                    _GameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin"))
                {
                    jackpotWin = _GameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "JackPotWin");
                }



                for (int i = 0; i < response.DJackPotInitialValues.Count; i++)
                {
                    if (jackpotWin != null && jackpotWin.SymbolId != i)
                    {
                        jackpotValues.Add(response.DJackPotValues[i]);
                    }
                    else if (jackpotWin != null && jackpotWin.SymbolId == i)
                    {
                        jackpotValues.Add(response.DJackPotInitialValues[i]);

                        if ((_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup == null)
                        {
                            if ((_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup != null)
                                (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotValues[i] =
                                    (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotInitialValues[i];
                        }
                        else
                            (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotValues[i] =
                                (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotInitialValues[i];

                    }
                    else
                    {
                        jackpotValues.Add(response.DJackPotInitialValues[i]);
                    }
                }

                return jackpotValues;
            }

            // Reached only when there are neither controller amounts nor initial amounts; the
            // current amounts are returned as they are.
            return response.DJackPotValues;
        }

        /// <summary>
        /// The initial amounts with the same response fallback; may return null when the group has
        /// none, which SetInitialJackpot checks.
        /// </summary>
        protected virtual List<double> GetInitialResponseJackpotValues()
        {
            var response = (_GameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup;

            if (response == null)
            {
                if ((_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup != null)
                    response = (_GameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup)?.JackPotsSpecGroup;
                else
                    return new List<double>();
            }

            return response.DJackPotInitialValues;
        }

        protected BitmapTextNode GetJackpotTextNode(int index)
        {
            if (!_jackpotValueNodes.ContainsKey(index))
            {
                // A found node that is not a BitmapTextNode counts as missing.
                var jackpotNode = _root.FindById(string.Format(_jackpotValueNodeIdFormat, index)) as BitmapTextNode;

                if (jackpotNode != null)
                {
                    _jackpotValueNodes.Add(index, jackpotNode);
                }
            }

            return _jackpotValueNodes.ContainsKey(index) ? _jackpotValueNodes[index] : null;
        }

        protected Node GetJackpotAnimNode(int index)
        {
            if (!_jackpotAnimNodes.ContainsKey(index))
            {
                // Unlike the text lookup, any node type is accepted here.
                var jackpotNode = _root.FindById(string.Format(_jackpotAnimNodeIdFormat, index));

                if (jackpotNode != null)
                {
                    _jackpotAnimNodes.Add(index, jackpotNode);
                }
            }

            return _jackpotAnimNodes.ContainsKey(index) ? _jackpotAnimNodes[index] : null;
        }
    }
}
