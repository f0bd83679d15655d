/*
 * Shows personal jackpots as rolling digit counters, with one JackPotSpinActionProvider for each
 * node whose id matches the anim format for a jackpot index. OnInitialize runs on the first Init
 * entry and builds those providers. After each Stopping exit, UpdateJackpotValuesInternal compares
 * the response values with the last value stored per jackpot and node. It then either redraws at
 * once or sends the node to its "anim" state, whose enter action rolls the digits up. Bet changes
 * redraw with no roll, and the reset methods draw initial values and copy them back into the
 * response data. The update and reset methods index the provider lists built in OnInitialize, so
 * they expect it to have run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Features.Bonus;
using Solrivex.Machines.Slots.Common;
using Solrivex.Machines.Slots.GameComponents;
using Solrivex.Machines.Slots.GameComponentsProviders.MiniGame;
using Solrivex.Machines.Slots.GameComponentsProviders.SpinningNumbersJackpotProvider;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using ReelEngine.GameComponentsProviders;
using ReelEngine.Actions.Infra;
using Pulse.Components;

namespace Solrivex.Machines.Slots.GameComponentsProviders.PersonalJackpot
{
	public class MultiSpinWithJackpotsSpinningPersonalJackpotProvider : MultiSpinWithJackpotsPersonalJackpotProvider
	{
		protected GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly Node _root;
		protected readonly string _jackpotValueNodeIdFormat;
		protected readonly string _jackpotAnimNodeIdFormat;
		protected int _textIncrementDuration;
		protected bool _initialized;
		protected bool _loadScene;
		protected readonly Dictionary<int, Node> _jackpotAnimNodes = new Dictionary<int, Node>();
		/// <summary>
		/// Outer key is the jackpot index, inner key the node's position among the nodes found for
		/// that index; the value is the last value drawn or rolled to on that node.
		/// </summary>
		protected readonly Dictionary<int, Dictionary<int, double>> _currentJackpotValues = new Dictionary<int, Dictionary<int, double>>();
		/// <summary>
		/// Indexed the same way as _currentJackpotValues, in the order FindAllById returned the
		/// nodes in OnInitialize; later lookups assume the same nodes in the same order.
		/// </summary>
		protected List<List<JackPotSpinActionProvider>> _jackPotSpinActionProviders;

		private JackpotConfiguredBetsController _configuredJackpotsProvider;
		protected SlotSession _slotSession;
		protected Node _jackpotScene;
		/// <summary>
		/// Jackpot indexes allowed to start below their value and roll; when null, every counter
		/// starts static.
		/// </summary>
		protected List<int> _spinningJackpotIndexes;
		/// <summary>
		/// Default digit width, replaced per node when it has a "digits_count" text child.
		/// </summary>
		protected int _maxDigitCount;
		protected bool _isNeedCentering;
		protected bool _isNeedPadRight;

		/// <summary>
		/// The base gets loadScene false; this class keeps the flag itself and loads the scene in
		/// OnInitialize.
		/// </summary>
		public MultiSpinWithJackpotsSpinningPersonalJackpotProvider(ServiceContainer container, string jackpotValueNodeIdFormat, string jackpotAnimNodeIdFormat, string bonusSelectedViewRegex, int textIncrementDuration, bool loadScene = false, List<int> spinningJackpotIndexes = null, int maxDigitCount = 9, bool isNeedCentering = false, bool isNeedPadRight = false)
			: base(container, jackpotValueNodeIdFormat, jackpotAnimNodeIdFormat, bonusSelectedViewRegex, textIncrementDuration, false)
		{
			// May be null; only when it is found do bet changes trigger an instant redraw.
			_configuredJackpotsProvider = Container.GetService<JackpotConfiguredBetsController>();

			_jackPotSpinActionProviders = new List<List<JackPotSpinActionProvider>>();
			_root = Container.GetService<ISlotGame>().GameNode;

			_jackpotValueNodeIdFormat = jackpotValueNodeIdFormat;
			_jackpotAnimNodeIdFormat = jackpotAnimNodeIdFormat;
			_textIncrementDuration = textIncrementDuration;
			_loadScene = loadScene;
			_spinningJackpotIndexes = spinningJackpotIndexes;
			_maxDigitCount = maxDigitCount;
			_isNeedCentering = isNeedCentering;
			_isNeedPadRight = isNeedPadRight;
		}

		public override void Initialize()
		{
			InitializeSubscriptions();
		}

		public override void UpdateJackpotValues()
		{
			UpdateJackpotValuesInternal();
		}

		protected override void InitializeSubscriptions()
		{
			_slotSession = Container.GetService<SlotSession>();
			_gameStateMachine = Container.GetService<IGameStateMachineProvider>().GameStateMachine;
			// All setup waits for the state machine's Init entry rather than running here.
			_gameStateMachine.Init.Entered += OnInitialize;
			// Counters are refreshed each time a spin leaves the Stopping state.
			_gameStateMachine.Stopping.Exited += UpdateJackpotValuesInternal;

			if (_configuredJackpotsProvider != null)
			{
				_slotSession.BetIndexChanged += (userTriggered) => UpdateJackpotValuesZeroDuration();
			}

			BonusGameProvider bonusGameProvider = Container.GetService<BonusGameProvider>();
			bonusGameProvider.BonusFinished += SetInitialJackpot;
		}

		protected override void OnInitialize()
		{
			// _initialized is set only at the end, so later Init entries skip all setup once a
			// full run has finished.
			if (_initialized)
				return;

			if (_loadScene)
			{
				ISlotContentManagerProvider slotContentManagerProvider = Container.GetService<ISlotContentManagerProvider>();
				_jackpotScene = slotContentManagerProvider.LoadNodeFromContentManagerByAspect(slotContentManagerProvider.GetSlotContentManager(), "jackpot_mobile.scene");
				// The loaded scene is attached under "contestMovingNode" and kept in _jackpotScene
				// so Deinitialize can remove it.
				_root.FindById("contestMovingNode").AddChild(_jackpotScene);
			}

			List<double> jackpotValues = GetResponseJackpotValues();

			for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
			{

				_jackPotSpinActionProviders.Add(new List<JackPotSpinActionProvider>());
				// One provider list is added per jackpot index, even when no node matches, so the
				// outer index stays aligned with jackpotIndex.
				List<Node> nodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex));

				for (int i = 0; i < nodes.Count; i++)
				{
					int maxDigitCount = this._maxDigitCount;
					BitmapTextNode gameObject = nodes[i].FindById<BitmapTextNode>("digits_count");

					if (gameObject != null)
					{
						// The node's "digits_count" text must parse as an int; it overrides the
						// configured width for this node alone.
						maxDigitCount = int.Parse(gameObject.Text);
					}

					JackPotSpinActionProvider temp = new JackPotSpinActionProvider(Container, nodes[i], maxDigitCount, _isNeedCentering, _isNeedPadRight);
					nodes[i].AddChild(temp.GetScene());

					// 0.05% of the value; example: 100000 gives 50, which is over 20, so a
					// spinning jackpot first shows 99950 and later rolls the last 50 up. Any value
					// of 40000 or less starts static.
					var currentValue = jackpotValues[jackpotIndex] * 0.0005;

					if (_spinningJackpotIndexes != null && _spinningJackpotIndexes.Contains(jackpotIndex) && currentValue > 20)
					{
						temp.InitializeStartingJackpot(jackpotValues[jackpotIndex] - currentValue);
						if (!_currentJackpotValues.ContainsKey(jackpotIndex)) _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
						// Storing the lowered start lets the first update see a difference and
						// roll from it.
						_currentJackpotValues[jackpotIndex][i] = jackpotValues[jackpotIndex] - currentValue;
					}
					else
					{
						// Static counters get no stored value here, so the first update finds no
						// entry for them.
						temp.SetStatic(true);
						temp.InitializeStartingJackpot(jackpotValues[jackpotIndex]);

					}
					_jackPotSpinActionProviders[jackpotIndex].Add(temp);

					if (nodes[i] != null && nodes[i].StateMachine != null)
					{
						AbstractState animState = nodes[i].StateMachine.FindStateById("anim");
						if(animState != null)
						{
							// Copies of the loop variables, since a C# for loop shares one
							// variable across iterations and the lambdas would otherwise all see
							// its final value.
							int index = jackpotIndex;
							int number = i;
							List<double> newJackpotValues = null;
							// Built once per node; the LazyAction reads the response values only
							// when the state is entered, so each roll uses the values current at
							// that moment.
							animState.EnterAction = new ParallelAction(
								new EmptyIntervalAction(
									0),
								new SequenceAction(
									new LazyAction(() =>
									{
										newJackpotValues = GetResponseJackpotValues();
										// Rolls from the stored value for this node, or from the
										// new value itself (no visible roll) when none is stored.
										var startValue = _currentJackpotValues.ContainsKey(index) && _currentJackpotValues[index].ContainsKey(number) ? _currentJackpotValues[index][number] : newJackpotValues[index];
										return GetIncrementTextAction(index, number, startValue, newJackpotValues[index], _textIncrementDuration);
									}),
									new FuncIntervalAction(() =>
									{
										// Once the roll ends, the target becomes the stored value;
										// newJackpotValues is shared with the LazyAction above
										// through the closure.
										if (newJackpotValues != null && newJackpotValues.Count > index)
										{
											if (!_currentJackpotValues.ContainsKey(index)) _currentJackpotValues[index] = new Dictionary<int, double>();
											_currentJackpotValues[index][number] = newJackpotValues[index];
										}
									}, true)));
						}
					}
				}
			}

			// The first update runs against the values just seeded, so spinning counters roll up
			// their gap at once.
			UpdateJackpotValuesInternal();
			_initialized = true;
		}

		private AbstractAction GetIncrementTextAction(int jackpotIndex, int number, double startValue, double endValue, int duration)
		{
			AbstractIntervalAction result = new ParallelIntervalAction();

			// Returns the provider's roll from startValue to endValue over duration, wrapped in a
			// parallel interval action.
			result = new ParallelIntervalAction(result ?? new EmptyIntervalAction(0), _jackPotSpinActionProviders[jackpotIndex][number].UpdateJackpot(startValue, endValue, duration));
			return result;
		}

		/// <summary>
		/// For each jackpot and node, compares the response value with the stored one. A drop is
		/// redrawn at once; a rise on an index outside a non-null spinning list is also redrawn at
		/// once. Any other change, including no stored value, goes through "anim". Example: stored
		/// 1000, new 1200 on a spinning index rolls; new 900 redraws at once.
		/// </summary>
		public virtual void UpdateJackpotValuesInternal()
		{
			List<double> jackpotValues = GetResponseJackpotValues();

			for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
			{

				List<Node> nodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex));

				for (int i = 0; i < nodes.Count; i++)
				{
					Node node = nodes[i];
					// Nodes with no state machine, or whose value is unchanged, take the else
					// branch.
					if (node != null && node.StateMachine != null && (!(_currentJackpotValues.ContainsKey(jackpotIndex) && _currentJackpotValues[jackpotIndex].ContainsKey(i)) || _currentJackpotValues[jackpotIndex][i] != jackpotValues[jackpotIndex]))
					{
						if(_currentJackpotValues.ContainsKey(jackpotIndex) && _currentJackpotValues[jackpotIndex].ContainsKey(i) && _currentJackpotValues[jackpotIndex][i] > jackpotValues[jackpotIndex])
						{
							_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(false);
							node.StateMachine.SendEvent(new ParamEvent<string>("default"));
							_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(true);
							_jackPotSpinActionProviders[jackpotIndex][i].drawNumbers(jackpotValues[jackpotIndex], true);
						}
						else if (_currentJackpotValues.ContainsKey(jackpotIndex) && _currentJackpotValues[jackpotIndex].ContainsKey(i) && (_spinningJackpotIndexes != null && !_spinningJackpotIndexes.Contains(jackpotIndex)))
						{
							// Reached only when a spinning list exists and excludes this index.
							_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(false);
							node.StateMachine.SendEvent(new ParamEvent<string>("default"));
							_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(true);
							_jackPotSpinActionProviders[jackpotIndex][i].drawNumbers(jackpotValues[jackpotIndex], true);
						}
						else
						{
							// Returning to "default" first lets the later "anim" event enter that
							// state again and start its enter action.
							_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(false);
							node.StateMachine.SendEvent(new ParamEvent<string>("default"));
							_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(true);
							node.StateMachine.SendEvent(new ParamEvent<string>("anim"));
						}
					}
					else
					{
						// SetJackpotValue is empty in this class, so an unchanged value leaves the
						// counter as it is.
						SetJackpotValue(jackpotIndex, jackpotValues[jackpotIndex]);
					}

					// The new value is stored for every node, whatever branch ran.
					if (!_currentJackpotValues.ContainsKey(jackpotIndex)) _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
					_currentJackpotValues[jackpotIndex][i] = jackpotValues[jackpotIndex];
				}
			}
		}

		public override void ResetJackpotValues()
		{
			ResetJackpotValuesInternal();
		}

		/// <summary>
		/// Draws every jackpot's initial value at once, with no roll, and writes it back into the
		/// response data. Each cast to InternalMultiSpinGroup expects both responses to carry that
		/// type.
		/// </summary>
		private void ResetJackpotValuesInternal()
		{
			List<double> jackpotValues = GetResponseInitialJackpotValues();

			for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
			{

				List<Node> nodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex));

				for (int i = 0; i < nodes.Count; i++)
				{
					Node node = nodes[i];
					// Nodes already showing the initial value are left alone.
					if (node != null && node.StateMachine != null && (!(_currentJackpotValues.ContainsKey(jackpotIndex) && _currentJackpotValues[jackpotIndex].ContainsKey(i)) || _currentJackpotValues[jackpotIndex][i] != jackpotValues[jackpotIndex]))
					{
						_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(false);
						node.StateMachine.SendEvent(new ParamEvent<string>("default"));
						_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(true);
						_jackPotSpinActionProviders[jackpotIndex][i].drawNumbers(jackpotValues[jackpotIndex], true);
						if (jackpotValues != null && jackpotValues.Count > jackpotIndex)
						{
							if (!_currentJackpotValues.ContainsKey(jackpotIndex)) _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
							_currentJackpotValues[jackpotIndex][i] = jackpotValues[jackpotIndex];

							// Without jackpot data in the current response, the previous
							// response's JackPotValues slot is reset; otherwise the current one's
							// DJackPotValues slot is. The write repeats for each node and gives
							// the same result each time.
							if ((_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup == null)
							{
								if ((_gameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup != null)
									(_gameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotValues[jackpotIndex] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotInitialValues[jackpotIndex];
							}
							else
								(_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotValues[jackpotIndex] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotInitialValues[jackpotIndex];
						}
					}
					else
					{
						SetJackpotValue(jackpotIndex, jackpotValues[jackpotIndex]);
					}

				}
			}
		}

		public override void ResetJackpotValue(int id)
		{
			ResetJackpotValueInternal(id);
		}

		/// <summary>
		/// Same as ResetJackpotValuesInternal, but for jackpot id alone.
		/// </summary>
		private void ResetJackpotValueInternal(int id)
		{
			List<double> jackpotValues = GetResponseInitialJackpotValues();

			List<Node> nodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, id));

			for (int i = 0; i < nodes.Count; i++)
			{
				Node node = nodes[i];
				if (node != null && node.StateMachine != null && (!(_currentJackpotValues.ContainsKey(id) && _currentJackpotValues[id].ContainsKey(i)) || _currentJackpotValues[id][i] != jackpotValues[id]))
				{
					_jackPotSpinActionProviders[id][i].SetDrawActive(false);
					node.StateMachine.SendEvent(new ParamEvent<string>("default"));
					_jackPotSpinActionProviders[id][i].SetDrawActive(true);
					_jackPotSpinActionProviders[id][i].drawNumbers(jackpotValues[id], true);
					if (jackpotValues != null && jackpotValues.Count > id)
					{
						if (!_currentJackpotValues.ContainsKey(id)) _currentJackpotValues[id] = new Dictionary<int, double>();
						_currentJackpotValues[id][i] = jackpotValues[id];

						if ((_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup == null)
						{
							if ((_gameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup != null)
								(_gameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotValues[id] = (_gameStateMachine.PreviousResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.JackPotInitialValues[id];
						}
						else
							(_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotValues[id] = (_gameStateMachine.CurrentResponse.AdditionalData as InternalMultiSpinGroup).JackPotsSpecGroup.DJackPotInitialValues[id];
					}
				}
				else
				{
					SetJackpotValue(id, jackpotValues[id]);
				}
			}
		}

		/// <summary>
		/// Runs on each bet change and draws the new values at once with no roll. It reads
		/// _currentJackpotValues[jackpotIndex][i] without a key check, so it expects an entry for
		/// every jackpot and node.
		/// </summary>
		public virtual void UpdateJackpotValuesZeroDuration()
		{
			List<double> jackpotValues = GetResponseJackpotValues();

			for (int jackpotIndex = 0; jackpotIndex < jackpotValues.Count; jackpotIndex++)
			{

				List<Node> nodes = Container.GetService<ISlotGame>().GameNode.FindAllById<Node>(string.Format(_jackpotAnimNodeIdFormat, jackpotIndex));

				for (int i = 0; i < nodes.Count; i++)
				{
					Node node = nodes[i];
					if (node != null && node.StateMachine != null && _currentJackpotValues[jackpotIndex][i] != jackpotValues[jackpotIndex])
					{
						_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(false);
						node.StateMachine.SendEvent(new ParamEvent<string>("default"));
						_jackPotSpinActionProviders[jackpotIndex][i].SetDrawActive(true);
						_jackPotSpinActionProviders[jackpotIndex][i].drawNumbers(jackpotValues[jackpotIndex], true);
						if (jackpotValues != null && jackpotValues.Count > jackpotIndex)
						{
							if (!_currentJackpotValues.ContainsKey(jackpotIndex)) _currentJackpotValues[jackpotIndex] = new Dictionary<int, double>();
							_currentJackpotValues[jackpotIndex][i] = jackpotValues[jackpotIndex];
						}
					}
					else
					{
						SetJackpotValue(jackpotIndex, jackpotValues[jackpotIndex]);
					}
				}
			}
		}

		/// <summary>
		/// Left empty, so calls in the else branches change nothing on screen; counters are drawn
		/// through the spin providers.
		/// </summary>
		protected override void SetJackpotValue(int jackpotIndex, double jackpotValue)
		{

		}

		protected override void Deinitialize()
		{
			foreach (var item in _jackPotSpinActionProviders)
			{
				foreach (var item2 in item)
				{
					// Each spin provider is torn down before the scene that holds them is removed.
					item2.Deinitialize();
				}
			}

			if (_jackpotScene != null)
			{
				// The loaded scene is detached, disposed and cleared, so a second call skips this
				// block.
				_jackpotScene.Parent.RemoveChild(_jackpotScene);
				_jackpotScene.Dispose();
				_jackpotScene = null;
			}

			base.Deinitialize();
		}
	}
}
