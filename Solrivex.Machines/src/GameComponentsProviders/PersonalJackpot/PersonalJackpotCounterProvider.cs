/*
 * Shows a row of jackpot counters on the slot scene and keeps them in step with the jackpot
 * figures carried in spin responses. Values come from the InternalJackpotsSpecGroup attached to
 * the current response, or to the previous one when the current has none. When a jackpot
 * configured-bets controller is present, its CurrentJackpots amounts are added per index. Each
 * counter has a text node and an optional animation node, looked up by formatted id and cached.
 * Changed values are counted up by an interpolation action wired into the anim node's "anim"
 * state, and unchanged ones are written straight to the text. OnInitialize must run before the
 * animated path works.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Solrivex.Common.Util;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot
{
    /// <summary>
    /// Provider that binds jackpot indexes 0..n-1 to scene nodes and refreshes them on game state
    /// changes, bet changes and bonus end.
    /// </summary>
    public class PersonalJackpotCounterProvider : GameComponentProvider
    {
        protected readonly GameStateMachine<ISpinResponse> gameStateMachine;

        private readonly Node _root;
        /// <summary>
        /// Composite format string that receives the jackpot index as argument {0}, for example a
        /// format ending in "{0}" yields one id per index.
        /// </summary>
        private readonly string _jackpotValueNodeIdFormat;
        private readonly string _jackpotAnimNodeIdFormat;
        /// <summary>
        /// Pattern matched against a bonus's last selected view name; the first run of digits in
        /// the match is taken as the jackpot index.
        /// </summary>
        protected readonly string _bonusSelectedViewRegex;
        /// <summary>
        /// Passed unchanged as Duration to each count-up interpolation.
        /// </summary>
        private int _textIncrementDuration;
        /// <summary>
        /// Set at the end of OnInitialize so repeated Init state entries do not stack further enter
        /// actions onto the anim states.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// When true, OnInitialize loads an extra jackpot scene and attaches it before any node
        /// lookup.
        /// </summary>
        private bool _loadScene;

        /// <summary>
        /// Cache of text nodes by jackpot index; an index is only added once its node is found, so
        /// missing nodes are searched for again on each call.
        /// </summary>
        protected readonly Dictionary<int, BitmapTextNode> _jackpotValueNodes = new Dictionary<int, BitmapTextNode>();
        private readonly Dictionary<int, Node> _jackpotAnimNodes = new Dictionary<int, Node>();
        /// <summary>
        /// Value each counter last finished counting up to, or was set to after a bonus; it is
        /// compared with new response values to decide whether to animate.
        /// </summary>
        protected readonly Dictionary<int, double> lastResponseValues = new Dictionary<int, double>();

        /// <summary>
        /// May be null; every use checks for null and then falls back to the raw response values.
        /// </summary>
        protected JackpotConfiguredBetsController _jackpotConfiguredBetsController;
        private SlotSession _slotSession;       

        public PersonalJackpotCounterProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration, bool loadScene = false)
            : base(container)
        {
            _jackpotConfiguredBetsController = Container.GetService<JackpotConfiguredBetsController>();
            _slotSession = Container.GetService<SlotSession>();

            // The state machine supplies both the Init/Stop events and the Current/Previous
            // responses that every value getter reads.
            gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
            _root = Container.GetService<ISlotGame>().GameNode;

            _jackpotValueNodeIdFormat = jackpotValueNodeIdFormat;
            _jackpotAnimNodeIdFormat = jackpotAnimNodeIdFormat;
            _bonusSelectedViewRegex = bonusSelectedViewRegex;
            _textIncrementDuration = textIncrementDuration;
            _loadScene = loadScene;
        }

        public override void Initialize()
        {
            InitializeSubscriptions();
        }

        /// <summary>
        /// The public members below only forward to overridable or private implementations, so
        /// subclasses can change behaviour without changing callers.
        /// </summary>
        public virtual void UpdateJackpotValues()
        {
            UpdateJackpotValuesInternal();
        }

        public virtual void ResetJackpotValues()
        {
            ResetJackpotValuesInternal();
        }

        public virtual void ResetJackpotValue(int id)
        {
            ResetJackpotValueInternal(id);
        }

        public virtual void ResetJackpotValueWithMultiplier(int id, int mult)
        {
            ResetJackpotValueInternalWithMultiplier(id, mult);
        }

        public virtual void SetJackpotMultiplier(int mult)
        {
            SetJackpotMultiplierInternal(mult);
        }

        /// <summary>
        /// Wires the refresh points: scene setup on Init, counter refresh on every Stop, on bet
        /// index changes and jackpot reset after a bonus.
        /// </summary>
        protected virtual void InitializeSubscriptions()
        {
            gameStateMachine.Init.Entered += OnInitialize;
            gameStateMachine.Stop.Entered += UpdateJackpotValuesInternal;

            if (_jackpotConfiguredBetsController != null)
            {
                // The bet-change handler is only attached when a configured-bets controller
                // exists, because only then do displayed values depend on the bet; the
                // userTriggered flag is ignored.
                _slotSession.BetIndexChanged += userTriggered => UpdateJackpotValuesInternal();
            }
            var bonusGameProvider = Container.GetService<BonusGameProvider>();
            bonusGameProvider.BonusFinished += SetInitialJackpot;
        }

        /// <summary>
        /// Runs once and prepares one count-up animation per jackpot index that has an anim node
        /// with an "anim" state and a text node; indexes missing any of these are skipped and later
        /// get plain text updates only.
        /// </summary>
        protected virtual void OnInitialize()
        {
            if (_initialized)
                return;

            if (_loadScene)
            {
                var manager = Container.GetService<ISlotContentManagerProvider>();
                var node = manager.LoadNodeFromContentManagerByAspect(manager.GetSlotContentManager(), "jackpot_mobile.scene");
                // Attaches the loaded scene under the node with id "contestMovingNode" so that the
                // following FindById lookups can reach its counters.
                _root.FindById("contestMovingNode").AddChild(node);
            }

            // The count here only sets how many indexes are prepared; values are read again at
            // animation time.
            var originalValues = GetResponseJackpotValues();
            for (var i = 0; i < originalValues.Count; i++)
            {
                var jackpotAnimNode = GetJackpotAnimNode(i);

                if (jackpotAnimNode == null || jackpotAnimNode.StateMachine == null)
                    continue;

                // Indexes without an "anim" state are skipped here, though
                // UpdateJackpotValuesInternal still sends events to their state machine.
                var animState = jackpotAnimNode.StateMachine.FindStateById("anim");                
                if (animState == null)
                    continue;

                var jackpotTextNode = GetJackpotTextNode(i);
                if (jackpotTextNode == null)
                    continue;

                // A per-iteration copy so each closure keeps its own index instead of sharing the
                // loop variable.
                var index = i;
                // Shared between the two sequenced actions: the first fills it, the second reads
                // it to record the reached value.
                List<double> newJackpotValues = null;
                // ParallelAction keeps any enter action already defined on the state, so the
                // scene's own animation still plays alongside the counter.
                animState.EnterAction = new ParallelAction(
                    animState.EnterAction ?? new EmptyIntervalAction(),
                    new SequenceAction(
                        new LazyAction(() =>
                        {
                            // Values are fetched lazily each time the state is entered, so the
                            // action always counts toward the latest response.
                            newJackpotValues = GetResponseJackpotValues();
                            // With no recorded value the start equals the target, so the first run
                            // just shows the value; for example a recorded 100 and new 250 counts
                            // 100 to 250.
                            var startValue = lastResponseValues.ContainsKey(index) ? lastResponseValues[index] : newJackpotValues[index];
                            return GetIncrementTextAction(index, startValue, newJackpotValues[index], _textIncrementDuration);
                        }),
                        new FuncIntervalAction(() =>
                        {
                            // Guards against a response list that shrank or was not fetched, so
                            // lastResponseValues is only updated for an index the new list
                            // actually holds.
                            if (newJackpotValues != null && newJackpotValues.Count > index)
                            {
                                lastResponseValues[index] = newJackpotValues[index];
                            }
                        },true)));
            }

            // Draws or animates the current values right after setup, then marks the provider
            // initialized.
            UpdateJackpotValuesInternal();
            _initialized = true;
        }

        /// <summary>
        /// After a bonus, resets the jackpot whose index is named in the last selected view to its
        /// initial value plus any configured-bet amount, shows it without animation and writes the
        /// initial value back into the response.
        /// </summary>
        protected virtual void SetInitialJackpot(BonusFinishedArgs bonusFinishedArgs)
        {
            if (bonusFinishedArgs != null)
            {
                int jackpotIndex = ParseBonusResult(bonusFinishedArgs.LastSelectedView);
                    
                List<double> initialResponseValues = GetInitialResponseJackpotValues();

                // The index must be non-negative, already have a cached text node and lie inside
                // the initial values list; otherwise nothing changes.
                if (jackpotIndex >= 0 && _jackpotValueNodes.ContainsKey(jackpotIndex) && initialResponseValues != null &&
                    initialResponseValues.Count > jackpotIndex)
                {
                        var initialValue = initialResponseValues[jackpotIndex];
                        if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null)
                            initialValue += _jackpotConfiguredBetsController.CurrentJackpots[jackpotIndex];
                        SetJackpotValue(jackpotIndex, initialValue);
                        // Recording the shown value here makes the next
                        // UpdateJackpotValuesInternal treat it as the starting point of a
                        // count-up.
                        lastResponseValues[jackpotIndex] = initialValue;
                        // The write-back goes to whichever response supplied the data, current
                        // first, so later reads of JackPotValues return the reset amount.
                        if (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
                        {
                            if (gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                (gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackpotIndex] =
                                    (gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];
                        }
                        else
                            (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[jackpotIndex] = 
                            (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[jackpotIndex];
                }
            }
        }

        /// <summary>
        /// Returns -1 when the view is null or the pattern does not match, which SetInitialJackpot
        /// treats as no jackpot.
        /// </summary>
        protected virtual int ParseBonusResult(string lastSelectedView)
        {
            if (lastSelectedView != null)
            {
                var shopItemView = Regex.Match(lastSelectedView, _bonusSelectedViewRegex).Value;
                if (!string.IsNullOrEmpty(shopItemView))
                {
                    // Takes the first digit run in the matched text, so a match such as "item_3"
                    // gives 3 and "item_12" gives 12.
                    return int.Parse(Regex.Match(shopItemView, @"\d+").Value);
                }
            }

            return -1;
        }            
        /// <summary>
        /// Linear interpolation of a double from startValue to endValue; at amount 0.25 between 100
        /// and 200 the value is 125, and each step is rounded with Math.Round before display.
        /// </summary>
        private AbstractAction GetIncrementTextAction(int jackpotIndex, double startValue, double endValue, int duration)
        {
            var action = new InterpolateIntervalAction<double>
            {
                Duration = duration,
                StartValue = startValue,
                EndValue = endValue,
                InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount,
            };
            action.ValueChange += value => SetJackpotValue(jackpotIndex, Math.Round(value));
            return action;
        }

        /// <summary>
        /// Per index, restarts the counter animation when the response value differs from the last
        /// recorded one or none is recorded, and otherwise writes the value as text directly.
        /// </summary>
        private void UpdateJackpotValuesInternal()
        {
            var jackpotValues = GetResponseJackpotValues();

            for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
            {
                var jackpotAnimNode = GetJackpotAnimNode(jackpotIndex);

                // An index with no anim node or state machine always takes the direct text path,
                // whatever its value.
                if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null && (!lastResponseValues.ContainsKey(jackpotIndex) || lastResponseValues[jackpotIndex] != jackpotValues[jackpotIndex]))
                {
                    // Sending "default" before "anim" makes the anim state be entered again, so
                    // its count-up enter action runs even if the machine was already in "anim".
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }
                else
                {
                    SetJackpotValue(jackpotIndex, jackpotValues[jackpotIndex]);
                }
            }
        }

        /// <summary>
        /// Shows the values from GetMultipliedJackpotValues as plain text for every index, with no
        /// animation and no update of lastResponseValues.
        /// </summary>
        protected virtual void SetJackpotMultiplierInternal(int mult)
        {
            var jackpotValues = GetMultipliedJackpotValues(mult);

            for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
            {
                SetJackpotValue(jackpotIndex, jackpotValues[jackpotIndex]);
            }
        }

        /// <summary>
        /// Same animate-or-set rule as UpdateJackpotValuesInternal, but against the initial values
        /// from GetResponseInitialJackpotValues.
        /// </summary>
        private void ResetJackpotValuesInternal()
        {
            var jackpotValues = GetResponseInitialJackpotValues();

            for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
            {
                var jackpotAnimNode = GetJackpotAnimNode(jackpotIndex);

                if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null && (!lastResponseValues.ContainsKey(jackpotIndex) || lastResponseValues[jackpotIndex] != jackpotValues[jackpotIndex]))
                {
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                    jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
                }
                else
                {
                    SetJackpotValue(jackpotIndex, jackpotValues[jackpotIndex]);
                }
            }
        }

        /// <summary>
        /// Applies the reset rule to one index only; id is used directly as a list index, so it
        /// must be below the count of values returned.
        /// </summary>
        private void ResetJackpotValueInternal(int id)
        {
            var jackpotValues = GetResponseInitialJackpotValues();
            var jackpotAnimNode = GetJackpotAnimNode(id);

            if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null && (!lastResponseValues.ContainsKey(id) || lastResponseValues[id] != jackpotValues[id]))
            {
                jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
            else
            {
                SetJackpotValue(id, jackpotValues[id]);
            }
        }

        /// <summary>
        /// Like ResetJackpotValueInternal, but every returned value is first multiplied by mult,
        /// for example 500 with mult 3 becomes 1500.
        /// </summary>
        protected virtual void ResetJackpotValueInternalWithMultiplier(int id, int mult)
        {
            var jackpotValues = GetResponseInitialJackpotValues();
            for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
            {
                // All indexes are scaled, even though only the one at id is then compared and
                // shown.
                jackpotValues[jackpotIndex] *= mult;
            }

            var jackpotAnimNode = GetJackpotAnimNode(id);

            if (jackpotAnimNode != null && jackpotAnimNode.StateMachine != null && (!lastResponseValues.ContainsKey(id) || lastResponseValues[id] != jackpotValues[id]))
            {
                jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("default"));
                jackpotAnimNode.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
            else
            {
                SetJackpotValue(id, jackpotValues[id]);
            }
        }

        /// <summary>
        /// Writes a value to the index's text node through NumberFormatter with argument 2; an
        /// index without a text node is silently skipped.
        /// </summary>
        protected virtual void SetJackpotValue(int jackpotIndex, double jackpotValue)
        {
            var textNode = GetJackpotTextNode(jackpotIndex);
            if (textNode != null)
            {
                textNode.Text = NumberFormatter.Format(jackpotValue, 2);
            }
        }

        /// <summary>
        /// Returns the displayed jackpot values: the response's JackPotValues, each increased by
        /// the controller's CurrentJackpots at the same index when the controller and its list are
        /// present; with no jackpot data in either response it returns an empty list.
        /// </summary>
        public virtual List<double> GetResponseJackpotValues()
        {
            var response = gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup ??
                           gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;

            if (response == null)
                return new List<double>();
            // The Any(x => false) test never matches, so this branch is taken whenever the
            // controller and CurrentJackpots are non-null.
            if (_jackpotConfiguredBetsController != null&& _jackpotConfiguredBetsController.CurrentJackpots != null && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
            { 
                var newJackpotValues = new List<double>();
                for (var i = 0; i < response.JackPotValues.Count; i++)
                {
                    // CurrentJackpots is indexed by the response's count, so it needs at least as
                    // many entries; for example 1000 plus 50 shows 1050.
                    newJackpotValues.Add((response.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]));
                }

                return newJackpotValues;
            }

            return response.JackPotValues;
        }

        /// <summary>
        /// Same as GetResponseJackpotValues except that the controller amount is scaled, for
        /// example 1000 + 50 × 2 = 1100; without a controller the response values are returned
        /// unscaled.
        /// </summary>
        public virtual List<double> GetMultipliedJackpotValues(int mult)
        {
            var response = gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup ??
                           gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;

            if (response == null)
                return new List<double>();
            if (_jackpotConfiguredBetsController != null && _jackpotConfiguredBetsController.CurrentJackpots != null && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
            {
                var newJackpotValues = new List<double>();
                for (var i = 0; i < response.JackPotValues.Count; i++)
                {
                    newJackpotValues.Add((response.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i] * mult));
                }

                return newJackpotValues;
            }

            return response.JackPotValues;
        }
       
        /// <summary>
        /// Builds the values to show after a reset. When the current response holds a "JackPotWin"
        /// group, the index in its SymbolId drops to its initial value and every other index keeps
        /// its current value; with no win group all indexes use their initial values. Controller
        /// amounts are added when a controller is present, and with no initial values the current
        /// values are used.
        /// </summary>
        protected virtual List<double> GetResponseInitialJackpotValues()
        {
            var response = gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup ??
                           gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;

            if (response == null)
                return new List<double>();
            if (_jackpotConfiguredBetsController != null
                && _jackpotConfiguredBetsController.CurrentJackpots != null
                && !_jackpotConfiguredBetsController.CurrentJackpots.Any(x => false))
            {
                var newJackpotValues = new List<double>();
                if (response.JackPotInitialValues != null && response.JackPotInitialValues.Any())
                {
                    SpecialSymbolGroup jackpotWinGroup = null;
                    // Besides computing values, this call adds a "JackpotIncrement" group to the
                    // current response carrying the won jackpot's amount before reset, so each
                    // call appends one more group.
                    if (gameStateMachine.CurrentResponse !=null && 
                        gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type=="JackPotWin"))
                    {
                        jackpotWinGroup = gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "JackPotWin");

                        // SymbolId may be null; the ?? picks index 0 for the amount in that case.
                        gameStateMachine.CurrentResponse.SpecialSymbolGroups.Add(new SpecialSymbolGroup()
                        {
                            Type = "JackpotIncrement",
                            TotalJackPotWin = response.JackPotValues[jackpotWinGroup.SymbolId ?? 0]
                        });
                    }
                    for (var i = 0; i < response.JackPotInitialValues.Count; i++)
                    {
                        // Comparing a nullable SymbolId with i is false for null, so a win group
                        // with no SymbolId sends every index to the initial-value branch.
                        if (jackpotWinGroup != null && jackpotWinGroup.SymbolId != i)
                        {
                            newJackpotValues.Add(response.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                        }
                        else if (jackpotWinGroup != null && jackpotWinGroup.SymbolId == i)
                        {
                            // The won jackpot shows its initial value, and the response's
                            // JackPotValues entry is overwritten with it so later reads agree.
                            newJackpotValues.Add(response.JackPotInitialValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                            if (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
                            {
                                if (gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                    (gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] =
                                        (gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                            }
                            else
                                (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] =
                                    (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                        }
                        else
                        {
                            newJackpotValues.Add(response.JackPotInitialValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                        }
                    }
                }
                else
                {
                    // No initial values in the response: current values plus controller amounts
                    // are used instead.
                    for (int i = 0; i < response.JackPotValues.Count; i++)
                    {
                        newJackpotValues.Add(response.JackPotValues[i] + _jackpotConfiguredBetsController.CurrentJackpots[i]);
                    }
                }

                return newJackpotValues;
            }

            // Controller-free path with the same win-group rule as above, but without the added
            // "JackpotIncrement" group.
            if (response.JackPotInitialValues != null && response.JackPotInitialValues.Any())
            {
                var newJackpotValues = new List<double>();
                SpecialSymbolGroup jackpotWinGroup = null;
                if (gameStateMachine.CurrentResponse != null &&
                        gameStateMachine.CurrentResponse.SpecialSymbolGroups != null &&
                        gameStateMachine.CurrentResponse.SpecialSymbolGroups.Any(x => x.Type == "JackPotWin"))
                {
                    jackpotWinGroup = gameStateMachine.CurrentResponse.SpecialSymbolGroups.FirstOrDefault(x => x.Type == "JackPotWin");                    
                }
                for (var i = 0; i < response.JackPotInitialValues.Count; i++)
                {
                    if (jackpotWinGroup != null && jackpotWinGroup.SymbolId != i)
                    {
                        newJackpotValues.Add(response.JackPotValues[i]);
                    }
                    else if (jackpotWinGroup != null && jackpotWinGroup.SymbolId == i)
                    {
                        newJackpotValues.Add(response.JackPotInitialValues[i]);
                        if (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup == null)
                        {
                            if (gameStateMachine.PreviousResponse.AdditionalData is InternalJackpotsSpecGroup)
                                (gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] =
                                    (gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                        }
                        else
                            (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotValues[i] =
                                (gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup).JackPotInitialValues[i];
                    }
                    else 
                        newJackpotValues.Add(response.JackPotInitialValues[i]);
                }
                return newJackpotValues;
            }

            return response.JackPotValues;
        }
        /// <summary>
        /// Raw initial values from the current or previous response, with no controller amounts
        /// added; empty when neither response carries jackpot data.
        /// </summary>
        protected virtual List<double> GetInitialResponseJackpotValues()
        {
            var response = gameStateMachine.CurrentResponse.AdditionalData as InternalJackpotsSpecGroup ??
                           gameStateMachine.PreviousResponse.AdditionalData as InternalJackpotsSpecGroup;

            if (response == null)
                return new List<double>();

            return response.JackPotInitialValues;
        }
        /// <summary>
        /// Finds the text node for an index by formatted id on first use and caches it; returns
        /// null when no matching BitmapTextNode exists.
        /// </summary>
        protected BitmapTextNode GetJackpotTextNode(int index)
        {
            if (!_jackpotValueNodes.ContainsKey(index))
            {
                var textNode = _root.FindById(String.Format(_jackpotValueNodeIdFormat, index)) as BitmapTextNode;
                if (textNode != null)
                {
                    _jackpotValueNodes.Add(index, textNode);
                }
            }

            return _jackpotValueNodes.ContainsKey(index) ? _jackpotValueNodes[index] : null;
        }

        /// <summary>
        /// Same lookup and caching as GetJackpotTextNode, using the animation id format and any
        /// node type.
        /// </summary>
        protected Node GetJackpotAnimNode(int index)
        {
            if (!_jackpotAnimNodes.ContainsKey(index))
            {
                var animNode = _root.FindById(String.Format(_jackpotAnimNodeIdFormat, index));
                if (animNode != null)
                {
                    _jackpotAnimNodes.Add(index, animNode);
                }
            }

            return _jackpotAnimNodes.ContainsKey(index) ? _jackpotAnimNodes[index] : null;
        }
    }
}
