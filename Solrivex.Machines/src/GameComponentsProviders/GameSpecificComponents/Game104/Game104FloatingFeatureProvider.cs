/*
 * Runs the floating bubble feature of a slot game: pooled scene nodes sit on reel cells, drift to
 * new cells each spin, arrive from pot positions, burst, and expand over neighbouring cells. The
 * constructor fills three node pools and hooks methods into the game state machine. Stopping plays
 * removals and then moves, Stop plays expansions, and Accelerate plays the free-spin popup and
 * clears expanded cells, while Init and the free-spin popups rebuild or clear the bubbles from the
 * server response. Two maps keyed by cell index, one for animated nodes and one for static nodes,
 * share the same keys; moves write into twin "new" maps that replace them once the move finishes.
 * Alongside this, it derives the current and last bet from special symbol groups and pushes them
 * into the slot session's bet list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Facebook.Common;
using Solrivex.Common.Util;
using Solrivex.Features.Common;
using MetroLog;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game104
{
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	/// <summary>
	/// IDisposable is implemented explicitly, so Dispose is reachable only through an IDisposable
	/// reference; most steps are virtual so a derived provider can change single parts of the
	/// feature.
	/// </summary>
	public class Game104FloatingFeatureProvider : IDisposable
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<Game104FloatingFeatureProvider>();
		
		private Dictionary<string, List<Node>> _featureMap = new Dictionary<string, List<Node>>();
		
		private ISomethingWentWrongShower _somethingWentWrongShower;
		protected readonly ServiceContainer _container;
		protected SlotSession _slotSession;
		protected GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly ReelsEngine _reelEngine;

		protected readonly ISlotContentManagerProvider _slotContentManagerProvider;
		protected Node _root;
		protected readonly IGameResourcesProvider _gameResourceProvider;
		/// <summary>
		/// Animated bubble node for each occupied cell, keyed by cell index (row * ReelCount +
		/// column). The static map below holds the paired static node under the same key, and most
		/// methods index both maps with one key, so the two must stay in step.
		/// </summary>
		protected Dictionary<int, Node> _scenePositionsMap = new Dictionary<int, Node>();
		/// <summary>
		/// Filled by InitialAction and ReelMovingAction while a move is built; the last step of
		/// MovingSceneAction copies it into the current map and clears it once the move animations
		/// have finished.
		/// </summary>
		protected Dictionary<int, Node> _scenePositionsNewMap = new Dictionary<int, Node>();
		
		/// <summary>
		/// Static nodes under the same keys as the animated map; ExpandAction and
		/// RemoveMovingScenes enumerate this map rather than the animated one.
		/// </summary>
		protected Dictionary<int, Node> _staticScenePositionsMap = new Dictionary<int, Node>();
		protected Dictionary<int, Node> _staticScenePositionsNewMap = new Dictionary<int, Node>();

		protected readonly Dictionary<int, int> _expandedIcons = new Dictionary<int, int>();

		/// <summary>
		/// Total bet shown for the feature; -1 means none. SetCurrentBet keeps the per-line value
		/// below in step, while MovingSceneAction and RemoveMovingScenes write this field directly.
		/// </summary>
		protected double _currentBet = -1;
		/// <summary>
		/// Per-line bet, the total divided by CurrentLine; -1 means unknown. It is also refreshed
		/// from the session's total bet after each Accelerate.
		/// </summary>
		protected double _currentNoLinesBet = -1;
		/// <summary>
		/// Per-line bet read from the NextBet or LastBet special symbol group; -1 means none and
		/// makes SetBets skip its last block.
		/// </summary>
		protected double _lastBet = -1;
		
		/// <summary>
		/// Free nodes of the animated pool; the Get methods take from the front and the Return
		/// methods append at the back.
		/// </summary>
		protected List<Node> _movingScenes = new List<Node>();
		protected List<Node> _movingScenesStatic = new List<Node>();
		/// <summary>
		/// Pool of five nodes, used only by InitialAction for bubbles that enter the board.
		/// </summary>
		protected List<Node> _movingScenesInitial = new List<Node>();
		
		/// <summary>
		/// Static nodes shown over cells that ExpandAction raised, keyed by cell; UnexpandAction
		/// fills it and RemoveExpandedScenes empties it.
		/// </summary>
		protected readonly Dictionary<int, Node> _sceneExpandedMap = new Dictionary<int, Node>();
		/// <summary>
		/// Cleared by HideAllScenes and set again by ExpandAction; while it is false,
		/// UnexpandAction does nothing.
		/// </summary>
		protected bool _isNeedUnexpand = true;
		/// <summary>
		/// Holds the free-game feature scene once ExpandAction has loaded it, so the scene is
		/// loaded at most once and reused afterwards.
		/// </summary>
		protected List<Node> _fsFeatureScenes = new List<Node>();

		private Node _popup;
		protected readonly GameTimeAccelerationProvider _fastSpinsProvider;
		public bool IsBetChanged = false;

		public Game104FloatingFeatureProvider(ServiceContainer container)
		{
			_container = container;
			_slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_somethingWentWrongShower = container.GetService<ISomethingWentWrongShower>();
			_reelEngine = (ReelsEngine) container.GetService<ISlotGameEngineProvider>().GameEngine;
			_slotSession = container.GetService<SlotSession>();
			
			_root = container.GetService<ISlotGame>().GameNode;
			// The popup is found by id once; ShowFsPopup reads the duration of its anim state each
			// time it builds an action.
			_popup = _root.FindById("freespins_popup");
			_gameResourceProvider = container.GetService<IGameResourcesProvider>();
			_fastSpinsProvider = container.GetService<GameTimeAccelerationProvider>();
	
			// The pools are filled before SetInitialPositions runs, which moves every pooled node
			// to pot_placeholder_0; in the other order the lists would still be empty when
			// positions are set.
			InitMovingScenes();
			SetInitialPositions();
			var gameItemsController = container.GetService<ITotalWinController>();

			// Stopping now runs RemoveMovingScenes, then MovingSceneAction, then whatever action
			// the state had before, or an empty action if it had none. Each wrapper receives the
			// method itself rather than a built action, so the method runs when the wrapper does
			// and not here in the constructor.
			_gameStateMachine.Stopping.EnterAction = new SequenceAction(
				new SequenceAction(
					new LazyAction(RemoveMovingScenes),
					new LazyAction(MovingSceneAction)
				),
				_gameStateMachine.Stopping.EnterAction ?? new EmptyIntervalAction(0)
			); 
			
			
			// The earlier Accelerate action runs after ShowFsPopup, so the popup's wait delays it;
			// the result is wrapped a second time further down.
			_gameStateMachine.Accelerate.EnterAction = new SequenceIntervalAction(
				new LazyAction(ShowFsPopup),
				_gameStateMachine.Accelerate.EnterAction as AbstractIntervalAction
			);
			
			// ExpandAction runs before any Stop action that already existed.
			_gameStateMachine.Stop.EnterAction = new SequenceAction(
				new LazyAction(ExpandAction),
				_gameStateMachine.Stop.EnterAction ?? new EmptyIntervalAction(0)
			);
			// SetBets runs on entering Init, before the Entered handlers below rebuild the bubbles
			// from the response.
			_gameStateMachine.Init.Entering += () => SetBets(null);
			_gameStateMachine.Init.Entered += RecoveryMovingSceneAction;
			_gameStateMachine.Init.Entered += GetLastBet;
			// OnMakeRequest clears the bubbles only when NeedHideBubbles holds, that is, when the
			// bet of the free-spin group has changed.
			_gameStateMachine.Accelerate.Entered += OnMakeRequest;
			_gameStateMachine.BeginFreeSpinsPopup.Entered += HideAllScenes;
			// RecoveryAfterFs rebuilds the board from the response's Next list once the
			// end-of-free-spins popup has closed.
			_gameStateMachine.EndFreeSpinsPopup.Exited += RecoveryAfterFs;
			
			
			// Final Accelerate action: RemoveExpandedScenes runs in parallel with the sequence
			// made of ShowFsPopup and the earlier action.
			_gameStateMachine.Accelerate.EnterAction = new ParallelAction(new LazyAction(RemoveExpandedScenes),
				_gameStateMachine.Accelerate.EnterAction ?? new EmptyIntervalAction(0));
			
			_gameStateMachine.Accelerate.Entered += UnexpandAction;
			// After each request, the per-line bet is refreshed from the session; for example, a
			// total of 300 over 20 lines gives 15, which SetBets then compares with the bet list.
			_gameStateMachine.Accelerate.Exited += () => _currentNoLinesBet = _slotSession.TotalBet / _slotSession.CurrentLine;

			// Every new bet list from the session passes through SetBets, which may add the
			// feature bets back into it.
			_slotSession.NewBetAvailable += SetBets;
		}

		/// <summary>
		/// Returns an action that plays the popup's anim state and then waits for that state's own
		/// enter-action duration, so the Accelerate action that follows starts only after the popup
		/// has played. When NeedHideBubbles is false, it returns a zero-length action instead.
		/// </summary>
		private AbstractIntervalAction ShowFsPopup()
		{
			if (!NeedHideBubbles()) return new EmptyIntervalAction(0);
			return new SequenceIntervalAction(
				new FuncIntervalAction(() =>
				{
					// The condition is read again when the action runs, not only when the action
					// was built.
					if (!NeedHideBubbles()) return;
					_popup.StateMachine.SendEvent(new ParamEvent<string>("default"));
					_popup.StateMachine.SendEvent(new ParamEvent<string>("anim"));
				}, true),
				new EmptyIntervalAction((_popup.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration)
			);
		}

		private void OnMakeRequest()
		{
			if (!NeedHideBubbles()) return;
			Log.Info("HideAllScenes");
			// Hiding returns every bubble to its pool, so SetBets then runs with IsSymbolsExist
			// false, and only its first and last blocks can change the bet.
			HideAllScenes();
			SetBets(null);
		}

		private bool NeedHideBubbles()
		{
			// True only when all of these hold: both the current and the previous response carry a
			// free-spin group, the current event is not "started", the Bet values of the two
			// groups differ, the current response is a free spin, and neither response has rebuy
			// info. Example: a previous group bet of 10 and a current group bet of 20, during free
			// spins with any event other than "started", gives true; equal bets give false.
			return _gameStateMachine?.CurrentResponse != null &&
			       _gameStateMachine?.PreviousResponse != null &&
			       _gameStateMachine?.CurrentResponse?.FreeSpinsInfo != null &&
			       _gameStateMachine?.PreviousResponse?.FreeSpinsInfo != null &&
			       _gameStateMachine?.CurrentResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup != null &&
			       _gameStateMachine?.PreviousResponse?.FreeSpinsInfo?.CurrentFreeSpinsGroup != null &&
			       _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started" &&
			       (_gameStateMachine.CurrentResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet !=
			        _gameStateMachine.PreviousResponse.FreeSpinsInfo.CurrentFreeSpinsGroup.Bet) &&
			       _gameStateMachine.CurrentResponse.IsFreeSpins &&
			       (_gameStateMachine.CurrentResponse.FreeSpinReBuyInfo == null) &&
			       (_gameStateMachine.PreviousResponse.FreeSpinReBuyInfo == null);
		}

		/// <summary>
		/// Aligns the session's bet list and current bet with the feature bets, in three blocks
		/// that run in order. First, the per-line bet is forced to the minimum when it is below the
		/// smallest listed bet. Next, while bubbles exist, that bet is added to the list and
		/// selected. Last, the bet from the special symbol group is added to the list and selected.
		/// </summary>
		protected virtual void SetBets(List<InternalBet> obj)
		{
			List<SpecialSymbolGroup> groups;
			// After a finished free-spin round the NextBet group is used; otherwise the LastBet
			// group is used.
			if (_gameStateMachine != null && _gameStateMachine.CurrentResponse != null &&
			    _gameStateMachine.CurrentResponse.FreeSpinsInfo != null &&
			    _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "finished")
				groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups
					?.Where(s => s.Type == "NextBet")
					.ToList();
			else
				groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")
					.ToList();
			// Only the first matching group counts. A null TotalJackPotWin gives 0, which is not
			// -1, so the last block still runs and raises the bet to the smallest listed bet.
			if (groups != null && groups.Count > 0)
				_lastBet = groups.FirstOrDefault().TotalJackPotWin ?? 0;

			if (_currentNoLinesBet != -1)
			{
				var betSession = new InternalBet {Bet = _currentNoLinesBet, EffectiveBet = -1};
				// Bets[0] is treated as the smallest bet; the list stays ascending because every
				// insertion below sorts it. Contains relies on InternalBet's equality.
				if (!_slotSession.MachinesInfo.Bets.Contains(betSession) && betSession.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
				{
					_slotSession.SetMinBet(false);
					_slotSession.ChangeBetIndex(0, false);
				}
			}

			if (IsSymbolsExist() && _currentNoLinesBet != -1)
			{
				var betSession = new InternalBet {Bet = _currentNoLinesBet, EffectiveBet = -1};
				
				// Example: with listed bets 10, 20 and 50 and a per-line bet of 15, the list
				// becomes 10, 15, 20, 50; 15 becomes the session bet and the current bet becomes
				// 15 times CurrentLine.
				if (!_slotSession.MachinesInfo.Bets.Contains(betSession) && betSession.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
				{
					// The copy is sorted and passed to UpdateBets, so the list object read above
					// is not modified.
					var newList = _slotSession.MachinesInfo.Bets.ToList();
					newList.Add(betSession);
					newList.Sort((x, y) => x.Bet.CompareTo(y.Bet));
					_slotSession.UpdateBets(newList);
					_slotSession.UpdateFeatureBetTypes();
					_slotSession.SetBet(betSession);
					SetCurrentBet(betSession.Bet * _slotSession.CurrentLine);
					_slotSession.ChangeBetIndex(0, false);
				}
				else if (!_slotSession.MachinesInfo.Bets.Contains(betSession) && betSession.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
				{
					_slotSession.SetMinBet(false);
					_slotSession.ChangeBetIndex(0, false);
				}
			}
	
			// Runs after the block above and can replace its selection; SetCurrentBet here also
			// changes _currentNoLinesBet.
			if (_lastBet != -1)
			{
				var betSession = new InternalBet {Bet = _lastBet, EffectiveBet = -1};
				if (!_slotSession.MachinesInfo.Bets.Contains(betSession) && betSession.Bet >= _slotSession.MachinesInfo.Bets[0].Bet)
				{
					var newList = _slotSession.MachinesInfo.Bets.ToList();
					newList.Add(betSession);
					newList.Sort((x, y) => x.Bet.CompareTo(y.Bet));
					_slotSession.UpdateBets(newList);
					_slotSession.UpdateFeatureBetTypes();
				}
				else if (!_slotSession.MachinesInfo.Bets.Contains(betSession) && betSession.Bet < _slotSession.MachinesInfo.Bets[0].Bet)
				{
					// A bet below the smallest listed one is raised to it; for example, 5 against
					// a minimum of 10 selects 10.
					betSession.Bet = _slotSession.MachinesInfo.Bets[0].Bet;
				}
				_slotSession.SetBet(betSession);
				SetCurrentBet(betSession.Bet * _slotSession.CurrentLine);
				_slotSession.ChangeBetIndex(0, false);
			}
			
		}
		
		/// <summary>
		/// Sets the current bet to the LastBet group's value times CurrentLine, for example 15 over
		/// 20 lines gives 300. It sets -1 when there is no group or the value is 0. A null value
		/// passes the check and leads to SetCurrentBet(0).
		/// </summary>
		protected virtual void GetLastBet()
		{
			var groups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(s => s.Type == "LastBet")
				.ToList();
			
			if (groups != null && groups.FirstOrDefault() != null && groups.FirstOrDefault().TotalJackPotWin != 0)
			{
				SetCurrentBet(groups.FirstOrDefault().TotalJackPotWin.GetValueOrDefault() * _slotSession.CurrentLine);
			}
			else
			{
				SetCurrentBet(-1);
			}
		}

		/// <summary>
		/// Fills the pools once: ReelCount * LineCount animated nodes and the same number of static
		/// nodes, one per reel cell (15 for 5 reels by 3 lines), plus five initial nodes. Nothing
		/// else adds to these pools, so their sizes limit how many bubbles can be tracked at once.
		/// </summary>
		protected virtual void InitMovingScenes()
		{
			var symbolCount = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;
			for (var i = 0; i < symbolCount; i++)
			{
				var movingScene = CreateMovingScene();
				_root.FindById<Node>("anim_icons_holder").AddChild(movingScene);		
				_movingScenes.Add(movingScene);
			}
			for (var i = 0; i < symbolCount; i++)
			{
				var movingScene = CreateStaticMovingScene();
				_root.FindById<Node>("icons_holder").AddChild(movingScene);		
				_movingScenesStatic.Add(movingScene);
			}
			for (var i = 0; i < 5; i++)
			{
				var movingScene = CreateInitalMovingScene();
				_root.FindById<Node>("anim_feature_holder").AddChild(movingScene);		
				_movingScenesInitial.Add(movingScene);
			}
		}

		/// <summary>
		/// Loads the animated bubble scene. Nodes start hidden but active, with the highest
		/// DrawOrder until a placement step sets 100 + line + reel.
		/// </summary>
		protected Node CreateMovingScene()
		{
			var movingScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("anim_feature.scene");
			movingScene.DrawOrder = Int32.MaxValue;  
			movingScene.Visible = false;
			movingScene.Active = true;
			return movingScene;
		}
		
		protected Node CreateStaticMovingScene()
		{
			var movingScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("static_feature.scene");
			movingScene.DrawOrder = Int32.MaxValue;  
			movingScene.Visible = false;
			movingScene.Active = true;
			return movingScene;
		}
		
		/// <summary>
		/// Same setup as the two methods above, for the initial scene asset that InitialAction
		/// flies from a pot to a cell.
		/// </summary>
		protected Node CreateInitalMovingScene()
		{
			var movingScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("initial_feature.scene");
			movingScene.DrawOrder = Int32.MaxValue;  
			movingScene.Visible = false;
			movingScene.Active = true;
			return movingScene;
		}
		
		/// <summary>
		/// Parks every pooled node at pot_placeholder_0; placement code later overwrites the
		/// position of each node it uses.
		/// </summary>
		private void SetInitialPositions()
		{
			for (var i = 0; i < _movingScenes.Count(); i++)
			{
				_movingScenes[i].TransformModel.Position =  _root.FindById<Node>("pot_placeholder_"+0).TransformModel.Position;
			}

			for (var i = 0; i < _movingScenesStatic.Count(); i++)
			{
				_movingScenesStatic[i].TransformModel.Position =  _root.FindById<Node>("pot_placeholder_"+0).TransformModel.Position;
			}
			
			for (var i = 0; i < _movingScenesInitial.Count(); i++)
			{
				_movingScenesInitial[i].TransformModel.Position =  _root.FindById<Node>("pot_placeholder_"+0).TransformModel.Position;
			}
		}
		
		/// <summary>
		/// Returns the type of the bubble whose PosTo equals the given cell, or an empty string
		/// when there is no moving-symbol data or no match. When several entries share that PosTo,
		/// the last one wins, because the loop keeps overwriting. During free spins after the
		/// start, a freeGame bubble becomes additional_freeGame, the same rule SetState applies.
		/// </summary>
		public string GetTypeByPosition(int position)
		{
			if (_gameStateMachine.CurrentResponse.AdditionalData is InternalMovingSymbols movingSymbols)
			{
				if (movingSymbols.Current == null)
				{
					return "";
				}

				var type = "";
				
				foreach (var group in movingSymbols.Current)
				{
					if (group.PosTo == position)
						type = group.Type;
				}
				if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
				    type == "freeGame" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
				{
					type = "additional_" + type;
				}
				return type;
			}

			return "";
		}

		/// <summary>
		/// Same lookup as GetTypeByPosition but returns Value; -1 means no data or no match, and
		/// again the last matching entry wins.
		/// </summary>
		public int GetValueByPosition(int position)
		{
			if (_gameStateMachine.CurrentResponse.AdditionalData is InternalMovingSymbols movingSymbols)
			{
				if (movingSymbols.Current == null)
				{
					return -1;
				}

				int value = -1;
				
				foreach (var group in movingSymbols.Current)
				{
					if (group.PosTo == position)
						value = group.Value;
				}
				return value;
			}
			
			return -1;
		}

		/// <summary>
		/// Sends the type to the node's type_feature state machine. Example: freeGame during a free
		/// spin whose event is not "started" becomes additional_freeGame; outside free spins, or on
		/// the starting spin, it stays freeGame.
		/// </summary>
		protected virtual void SetState(Node scene, string state)
		{
			if (_gameStateMachine.CurrentResponse.IsFreeSpins &&
			    state == "freeGame" && _gameStateMachine.CurrentResponse.FreeSpinsInfo.Event != "started")
			{
				state = "additional_" + state;
			}
			scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>(state));
		}

		/// <summary>
		/// On Init, rebuilds the board from the response's Current list. Each bubble gets a paired
		/// animated and static node, placed at its PosFrom cell and stored under PosFrom. Keying by
		/// PosFrom lets the Stopping actions, which look up PosFrom, find these nodes and move them
		/// to PosTo. Entries with PosFrom -1 are not on the board yet and are skipped;
		/// InitialAction brings them in.
		/// </summary>
		protected virtual void RecoveryMovingSceneAction()
		{
			if (_gameStateMachine.CurrentResponse.AdditionalData is InternalMovingSymbols movingSymbols)
			{
				if (movingSymbols.Current == null)
				{
					return;
				}
				
				foreach (var group in movingSymbols.Current)
				{
					if (group.PosFrom == -1)
					{
						continue;
					}
					var movingScene = GetMovingScene();
					var staticMovingScene = GetStaticMovingScene();
					
					var line = _reelEngine.GetLineByPosition(group.PosTo);
					var reel = _reelEngine.GetReelByPosition(group.PosTo);
					staticMovingScene.DrawOrder = 100+line + reel;
					movingScene.DrawOrder = 100 + line + reel;
					// The total-bet text is Value times TotalBet, formatted with spaces removed;
					// the other three texts show Value itself.
					movingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet).Replace(" ", String.Empty);
					movingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
					movingScene.FindById<TextRendererNode>("free_spins_txt").Text = group.Value.ToString();
					movingScene.FindById<TextRendererNode>("add_free_spins_txt").Text = group.Value.ToString();
					SetState(movingScene, group.Type);
					movingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosFrom);
					
					
					// Dictionary.Add throws if two entries share a PosFrom.
					_scenePositionsMap.Add(group.PosFrom, movingScene);

					staticMovingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet).Replace(" ", String.Empty);
					staticMovingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
					staticMovingScene.FindById<TextRendererNode>("free_spins_txt").Text = group.Value.ToString();
					staticMovingScene.FindById<TextRendererNode>("add_free_spins_txt").Text = group.Value.ToString();
					SetState(staticMovingScene, group.Type);
					staticMovingScene.Visible = true;
					staticMovingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosFrom);
					_staticScenePositionsMap.Add(group.PosFrom, staticMovingScene);
				}
			}
			
			GetLastBet();
		}

		/// <summary>
		/// Returns every bubble to its pool and lowers raised reel cells, except when the free-spin
		/// event is "added". DrawableIndex values above 31 drop by 30 (45 becomes 15), which undoes
		/// the +30 that ExpandAction applies; values of 31 and below are left alone. Clearing
		/// _isNeedUnexpand makes the next UnexpandAction do nothing.
		/// </summary>
		protected virtual void HideAllScenes()
		{
			if (_gameStateMachine.CurrentResponse.FreeSpinsInfo.Event == "added")
				return;
			var symbolCount = _reelEngine.ReelConfig.ReelCount * _reelEngine.ReelConfig.LineCount;
			for (uint i1 = 0; i1 < symbolCount; i1++)
			{
				var reel = (int) (i1 % _reelEngine.ReelConfig.ReelCount);
				var line = (int) (i1 / _reelEngine.ReelConfig.ReelCount);
				var reelStoped = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
				var drawindex = reelStoped.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
				if (drawindex <= 31) continue;
				// The component is removed and added again with the new value, rather than changed
				// in place.
				reelStoped.RemoveComponent("DrawableIndex");
				reelStoped.AddComponent("DrawableIndex", drawindex - 30);
			}
			_isNeedUnexpand = false;
			var group = new List<AbstractIntervalAction>();
			var pos = new List<int>();

			// The keys are copied first, because removing from a Dictionary while enumerating it
			// throws.
			foreach (var keyValuePair in _scenePositionsMap)
			{
				pos.Add(keyValuePair.Key);
			}

			foreach (var position in pos)
			{
				var movingScene = _scenePositionsMap[position];
				_scenePositionsMap.Remove(position);
				// Each of the five type sub-scenes is sent hide, the node is hidden, and then each
				// sub-scene is sent default, so the node goes back to the pool in its default
				// state.
				movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				movingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				movingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				movingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				movingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				movingScene.Visible = false;
				movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("default"));
				movingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
				movingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("default"));
				movingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("default"));
				movingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
				
				ReturnScene(movingScene);
				
				// The static map must hold the same key; otherwise the indexer throws
				// KeyNotFoundException.
				var staticMovingScene = _staticScenePositionsMap[position];
				_staticScenePositionsMap.Remove(position);
				staticMovingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				staticMovingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				staticMovingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				staticMovingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				staticMovingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
				staticMovingScene.Visible = false;
				staticMovingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("default"));
				staticMovingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
				staticMovingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("default"));
				staticMovingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("default"));
				staticMovingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
				
				ReturnStaticScene(staticMovingScene);
			}
		}

		/// <summary>
		/// After the end-of-free-spins popup, resyncs the bets, clears the board, then places the
		/// bubbles of the response's Next list at their PosFrom cells, as RecoveryMovingSceneAction
		/// does for Current. Here the raw Type is sent to type_feature without SetState's
		/// additional_ prefix, and DrawOrder is left as the pooled node had it.
		/// </summary>
		protected virtual void RecoveryAfterFs()
		{
			// SetBets runs before HideAllScenes, so IsSymbolsExist reflects whatever bubbles are
			// still tracked at that moment.
			SetBets(null);
			HideAllScenes();
			if (_gameStateMachine.CurrentResponse.AdditionalData is InternalMovingSymbols movingSymbols)
			{
				if (movingSymbols.Next == null)
				{
					return;
				}
				
				foreach (var internalMovingPosition in movingSymbols.Next)
				{
					var movingScene = GetMovingScene();
					movingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(internalMovingPosition.Value * _slotSession.TotalBet).Replace(" ", String.Empty);
					movingScene.FindById<TextRendererNode>("multiplier_txt").Text = internalMovingPosition.Value.ToString();
					movingScene.FindById<TextRendererNode>("free_spins_txt").Text = internalMovingPosition.Value.ToString();
					movingScene.FindById<TextRendererNode>("add_free_spins_txt").Text = internalMovingPosition.Value.ToString();
					movingScene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>(internalMovingPosition.Type));
					movingScene.TransformModel.Position = GetDestinationMovingScenePosition(internalMovingPosition.PosFrom);
					_scenePositionsMap.Add(internalMovingPosition.PosFrom, movingScene);
					var staticMovingScene = GetStaticMovingScene();
					staticMovingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(internalMovingPosition.Value * _slotSession.TotalBet).Replace(" ", String.Empty);
					staticMovingScene.FindById<TextRendererNode>("multiplier_txt").Text = internalMovingPosition.Value.ToString();
					staticMovingScene.FindById<TextRendererNode>("free_spins_txt").Text = internalMovingPosition.Value.ToString();
					staticMovingScene.FindById<TextRendererNode>("add_free_spins_txt").Text = internalMovingPosition.Value.ToString();
					staticMovingScene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>(internalMovingPosition.Type));
					staticMovingScene.Visible = true;
					staticMovingScene.TransformModel.Position = GetDestinationMovingScenePosition(internalMovingPosition.PosFrom);
					_staticScenePositionsMap.Add(internalMovingPosition.PosFrom, staticMovingScene);
				}
			}
		}

		/// <summary>
		/// Takes the first free animated node. On an empty pool, FirstOrDefault gives null,
		/// List.Remove(null) removes nothing, and null is returned.
		/// </summary>
		protected virtual Node GetMovingScene()
		{
			var movingScene = _movingScenes.FirstOrDefault();
			_movingScenes.Remove(movingScene);
			return movingScene;
		}
		
		/// <summary>
		/// Takes the first free static node and resets its five type sub-scenes. Each random_start
		/// child is sent a variant from 1 to 6 (Random.Next(1, 7) excludes 7), then the sub-scene
		/// is sent start and then hide, and finally random_start is sent random_start_0. The pool
		/// must not be empty, because the node is dereferenced at once.
		/// </summary>
		protected virtual Node GetStaticMovingScene()
		{
			var movingScene = _movingScenesStatic.FirstOrDefault();
			var rnd = new Random();
			movingScene.FindById("move_wild").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_totalBet").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_multiplier").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_additional_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			
			movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("start"));
			
			movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			
			movingScene.FindById("move_wild").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_totalBet").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_multiplier").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_additional_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			_movingScenesStatic.Remove(movingScene);
			return movingScene;
		}
		
		/// <summary>
		/// Same reset sequence as GetStaticMovingScene, drawn from the five-node initial pool.
		/// </summary>
		protected virtual Node GetInitialMovingScene()
		{
			var movingScene = _movingScenesInitial.FirstOrDefault();
			var rnd = new Random();
			movingScene.FindById("move_wild").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_totalBet").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_multiplier").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			movingScene.FindById("move_additional_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_"+rnd.Next(1,7)));
			
			movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("start"));
			movingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("start"));
			
			movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			movingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("hide"));
			
			movingScene.FindById("move_wild").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_totalBet").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_multiplier").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			movingScene.FindById("move_additional_freeGame").FindById("random_start").StateMachine.SendEvent(new ParamEvent<string>("random_start_0"));
			_movingScenesInitial.Remove(movingScene);
			return movingScene;
		}

		/// <summary>
		/// Resets type_feature to default and appends the node to the back of the free list; since
		/// the Get methods take from the front, nodes are reused in first-in, first-out order.
		/// </summary>
		protected virtual void ReturnScene(Node scene)
		{
			scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>("default"));
			_movingScenes.Add(scene);
		}
		
		protected virtual void ReturnStaticScene(Node scene)
		{
			scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>("default"));
			_movingScenesStatic.Add(scene);
		}
		
		protected virtual void ReturnInitialScene(Node scene)
		{
			scene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<string>("default"));
			_movingScenesInitial.Add(scene);
		}

		/// <summary>
		/// Counts only the animated map; SetBets uses this to decide whether to add the per-line
		/// bet.
		/// </summary>
		public bool IsSymbolsExist()
		{
			return _scenePositionsMap.Count != 0;
		}

		/// <summary>
		/// Returns the live dictionary, so any change a caller makes alters this provider's own
		/// state.
		/// </summary>
		public Dictionary<int, Node> GetSceneMap()
		{
			return _scenePositionsMap;
		}
		
		public Dictionary<int, Node> GetStaticSceneMap()
		{
			return _staticScenePositionsMap;
		}

		/// <summary>
		/// Null when no animated bubble sits on the cell.
		/// </summary>
		public Node GetBubbleByPos(int pos)
		{
			if (_scenePositionsMap.ContainsKey(pos))
				return _scenePositionsMap[pos];
			return null;
		}

		public Node GetRoot()
		{
			return _root;
		}

		public double GetCurrentBet()
		{
			return _currentBet;
		}

		/// <summary>
		/// The per-line bet is derived together with the total. For example, 300 over 20 lines
		/// gives 15. -1 stays -1.
		/// </summary>
		public void SetCurrentBet(double currBet)
		{
			_currentBet = currBet;
			_currentNoLinesBet = currBet == -1 ? -1 : currBet / _slotSession.CurrentLine;
		}

		/// <summary>
		/// Builds the Stop-state action for Expand groups. Each group names a bubble cell in
		/// CollectCount and the covered cells in Positions; groups whose bubble has no static node
		/// are skipped. For each remaining group, the action plays the expansion on the bubble and
		/// then raises DrawableIndex by 30 on the covered cells. totalBet and multiplier bubbles
		/// also get a win popup, and freeGame bubbles get the feature scene flight. All group
		/// actions run in parallel, alongside a single free-game flight.
		/// </summary>
		protected virtual AbstractIntervalAction ExpandAction()
		{
			var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand")
				.ToList();
			// Only a null list returns early; an empty list gives a parallel action with no
			// children. Setting _isNeedUnexpand lets the next Accelerate run UnexpandAction.
			if (groups == null) return new EmptyIntervalAction(0);
			_isNeedUnexpand = true;
			var actions = new List<AbstractIntervalAction>();
			AbstractIntervalAction fsAction = new EmptyIntervalAction(0);
			var expandedPositions = new List<int>();
			foreach (var group in groups)
			{
				// A null CollectCount falls back to cell 0.
				var position = group.CollectCount ?? 0;
				if (!_staticScenePositionsMap.ContainsKey(position))
				{
					continue;
				}

				var list = new List<int>();
				// Null positions become cell 0. A cell is kept only if no bubble sits on it, its
				// DrawableIndex is below 31, and no earlier group in this call has claimed it;
				// expandedPositions carries these claims across groups.
				foreach (var t in group.Positions.Select(p => p.GetValueOrDefault()))
				{
					var reel = (int) (t % _reelEngine.ReelConfig.ReelCount);
					var line = (int) (t / _reelEngine.ReelConfig.ReelCount);
					var reelStoped = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
					var drawindex = reelStoped.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
					if (!_staticScenePositionsMap.ContainsKey(t) && drawindex < 31 &&
					    !expandedPositions.Contains(t))
					{
						list.Add(t);
						expandedPositions.Add(t);
					}
				}

				// These eight bubble_visible_ children are hidden first; the children for the
				// claimed cells are shown below.
				var positionsToHide = new List<int> {0, 1, 2, 5, 7, 10, 11, 12};
				if (_staticScenePositionsMap.ContainsKey(position))
				{
					foreach (var i2 in positionsToHide)
					{
						_staticScenePositionsMap[position].FindById("move_wild")
							.FindById("bubble_visible_" + i2).StateMachine.SendEvent(new ParamEvent<string>("hide"));
						_staticScenePositionsMap[position].FindById("move_freeGame")
							.FindById("bubble_visible_" + i2).StateMachine.SendEvent(new ParamEvent<string>("hide"));
						_staticScenePositionsMap[position].FindById("move_totalBet")
							.FindById("bubble_visible_" + i2).StateMachine.SendEvent(new ParamEvent<string>("hide"));
						_staticScenePositionsMap[position].FindById("move_multiplier")
							.FindById("bubble_visible_" + i2).StateMachine.SendEvent(new ParamEvent<string>("hide"));
						_staticScenePositionsMap[position].FindById("move_additional_freeGame")
							.FindById("bubble_visible_" + i2).StateMachine.SendEvent(new ParamEvent<string>("hide"));
					}
				}

				if (_staticScenePositionsMap.ContainsKey(position))
				{
					foreach (var i3 in list)
					{
						// A claimed cell maps to a child index as i3 - (position - 6). For
						// example, a bubble at 7 and a claimed cell 8 give 8 - 1 = 7, so
						// bubble_visible_7 is shown.
						var collectedPosition = i3 - (position - 6);
	
						_staticScenePositionsMap[position].FindById("move_wild")
							.FindById("bubble_visible_" + collectedPosition).StateMachine.SendEvent(new ParamEvent<string>("show"));
						_staticScenePositionsMap[position].FindById("move_freeGame")
							.FindById("bubble_visible_" + collectedPosition).StateMachine.SendEvent(new ParamEvent<string>("show"));
						_staticScenePositionsMap[position].FindById("move_totalBet")
							.FindById("bubble_visible_" + collectedPosition).StateMachine.SendEvent(new ParamEvent<string>("show"));
						_staticScenePositionsMap[position].FindById("move_multiplier")
							.FindById("bubble_visible_" + collectedPosition).StateMachine.SendEvent(new ParamEvent<string>("show"));
						_staticScenePositionsMap[position].FindById("move_additional_freeGame")
							.FindById("bubble_visible_" + collectedPosition).StateMachine.SendEvent(new ParamEvent<string>("show"));
					}
				}
				// The wait between the start of the expansion and the raising of the cells is the
				// duration of the show state of bubble_visible_0 on move_freeGame, plus 700.
				int duration = _staticScenePositionsMap.ContainsKey(position) ? 
					(_staticScenePositionsMap[position].FindById("move_freeGame").FindById("bubble_visible_0").StateMachine
						.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 700 : 700;

				// The expansion sound is looked up once per group; the first step of the action
				// starts it and the last step stops it.
				var fsSound = _container.GetService<IGameResourcesProvider>().FindSound("expansion");
				actions.Add(new SequenceIntervalAction(
					new FuncIntervalAction(() =>
						{
							fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
							if (_staticScenePositionsMap.ContainsKey(position))
							{
								_staticScenePositionsMap[position].FindById("move_wild").StateMachine
									.SendEvent(new ParamEvent<string>("expansion"));
								_staticScenePositionsMap[position].FindById("move_freeGame").StateMachine
									.SendEvent(new ParamEvent<string>("expansion"));
								_staticScenePositionsMap[position].FindById("move_totalBet").StateMachine
									.SendEvent(new ParamEvent<string>("expansion"));
								_staticScenePositionsMap[position].FindById("move_multiplier").StateMachine
									.SendEvent(new ParamEvent<string>("expansion"));
								_staticScenePositionsMap[position].FindById("move_additional_freeGame").StateMachine
									.SendEvent(new ParamEvent<string>("expansion"));
								_staticScenePositionsMap[position].FindById("animations").StateMachine
									.SendEvent(new ParamEvent<string>("trigger_witch"));
							}
						},
						true),
					new EmptyIntervalAction(duration), 
					new FuncIntervalAction(() =>
					{
						// The bubble node takes the draw order of the first animated icon returned
						// for the bubble cell's DrawableIndex, when there is one.
						var reel = (int) (position % _reelEngine.ReelConfig.ReelCount);
						var line = (int) (position / _reelEngine.ReelConfig.ReelCount);
						var reelStoped = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
						var drawindex = reelStoped.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
							
						var line1 = _reelEngine.IconModel.GetAnimIcon(drawindex);
						
						if (line1 != null && _staticScenePositionsMap.ContainsKey(position))
						{
							_staticScenePositionsMap[position].DrawOrder = line1.First().DrawOrder;
						}

						// Raises by 30 every covered cell that holds no bubble and has an index
						// below 31; for example, 12 becomes 42. The cells are read again when the
						// action runs. HideAllScenes and RemoveExpandedScenes later subtract the
						// 30.
						foreach (var i in group.Positions.Select(p => p.GetValueOrDefault()))
						{
									
							var reel1 = (int) (i % _reelEngine.ReelConfig.ReelCount);
							var line2 = (int) (i / _reelEngine.ReelConfig.ReelCount);
							var reelStoped1 = _reelEngine.GetReelStopedEntities(reel1, line2).FirstOrDefault();
							var drawindex1 = reelStoped1.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
							if (!_staticScenePositionsMap.ContainsKey(i) && drawindex1 < 31) {
								reelStoped1.RemoveComponent("DrawableIndex");
								reelStoped1.AddComponent("DrawableIndex", drawindex1 + 30);
							}
						}
					}, true),
					new FuncIntervalAction(() =>
					{
						fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
						if (_staticScenePositionsMap.ContainsKey(position))
						{
							_staticScenePositionsMap[position].FindById("move_wild").StateMachine
								.SendEvent(new ParamEvent<string>("default"));
							_staticScenePositionsMap[position].FindById("move_freeGame").StateMachine
								.SendEvent(new ParamEvent<string>("default"));
							_staticScenePositionsMap[position].FindById("move_totalBet").StateMachine
								.SendEvent(new ParamEvent<string>("default"));
							_staticScenePositionsMap[position].FindById("move_multiplier").StateMachine
								.SendEvent(new ParamEvent<string>("default"));
							_staticScenePositionsMap[position].FindById("move_additional_freeGame").StateMachine
								.SendEvent(new ParamEvent<string>("default"));
							_staticScenePositionsMap[position].FindById("animations").StateMachine
								.SendEvent(new ParamEvent<string>("default"));
						}
					},
						true)
				));
				// The type comes from GetTypeByPosition, so an additional_freeGame bubble matches
				// neither this branch nor the freeGame branch. A multiplier bubble gets a popup
				// only when TotalWin is nonzero.
				if (GetTypeByPosition(position) == "totalBet" || (GetTypeByPosition(position) == "multiplier" && _gameStateMachine.CurrentResponse.TotalWin != 0))
				{
					// The counted value is the bubble's Value times TotalBet; for example, 3 times
					// 200 gives 600.
					var totalBetValue = GetValueByPosition(position)*_slotSession.TotalBet;
					var popupScene = _root.FindById<Node>(GetTypeByPosition(position) + "_win");
					var popupDuration = (popupScene.StateMachine.FindStateById("anim").EnterAction as AbstractIntervalAction).Duration;

					// The popup's anim duration is split in two: the first half counts up and the
					// second half waits. For example, 2000 gives a count of 1000 and a wait of
					// 1000.
					var valueAnimAction = new InterpolateIntervalAction<double>
					{
						Duration = (int)(popupDuration*0.5f),
						StartValue = 0,
						EndValue = totalBetValue,
						InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount,
					};
					if (popupScene.FindById<TextRendererNode>("totalBet_win_txt") != null)
					{
						valueAnimAction.ValueChange += value => { popupScene.FindById<TextRendererNode>("totalBet_win_txt").Text = NumberFormatter.Format(value); };
					}
					
					
					if( popupScene.FindById<TextRendererNode>("multiplier_txt") != null)
					{
						popupScene.FindById<TextRendererNode>("multiplier_txt").Text =
							_staticScenePositionsMap[position].FindById<TextRendererNode>("multiplier_txt").Text;
					}

					// When this text exists, valueAnimAction is replaced by a count-up that ends
					// at the response's TotalWin, and only the new action goes into the sequence.
					if (popupScene.FindById<TextRendererNode>("multiplier_win_total")!= null)
					{
						valueAnimAction = new InterpolateIntervalAction<double>
						{
							Duration = (int)(popupDuration*0.5f),
							StartValue = 0,
							EndValue = _gameStateMachine.CurrentResponse.TotalWin,
							InterpolateFunction = (value1, value2, amount) => value1 + (value2 - value1) * amount,
						};
						valueAnimAction.ValueChange += value => { popupScene.FindById<TextRendererNode>("multiplier_win_total").Text = NumberFormatter.Format(value); };
					}
					

					var feedbackAction = new SequenceIntervalAction(
						new FuncIntervalAction(
							() => popupScene.StateMachine.SendEvent(new ParamEvent<string>("anim")),
							true),
						
						valueAnimAction,
						new EmptyIntervalAction((int)(popupDuration*0.5f)),
						new FuncIntervalAction(
							() => popupScene.StateMachine.SendEvent(new ParamEvent<string>("default")),
							true)
					);
					actions.Add(feedbackAction);
				}

				else if (GetTypeByPosition(position) == "freeGame")
				{
					Node fsFeatureScene;
					// The feature scene is loaded into the holder on first use and reused
					// afterwards.
					if (_fsFeatureScenes.Count == 0)
					{
						fsFeatureScene = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature_witch.scene");
						_fsFeatureScenes.Add(fsFeatureScene);
						fsFeatureScene.DrawOrder = Int32.MaxValue;
						fsFeatureScene.Visible = false;
						fsFeatureScene.Active = true;
						_root.FindById<Node>("anim_feature_holder").AddChild(fsFeatureScene);
					}
					else
					{
						fsFeatureScene = _fsFeatureScenes.FirstOrDefault();
					}

					var pos = _staticScenePositionsMap[position].TransformModel.Position;
					fsFeatureScene.TransformModel.Position = pos;
					fsFeatureScene.FindById<TextRendererNode>("free_spins_txt").Text =
						_staticScenePositionsMap[position].FindById<TextRendererNode>("free_spins_txt").Text;
					var freeGameDuration = (fsFeatureScene.FindById("feature_witch").StateMachine.FindStateById("freeGame").EnterAction as AbstractIntervalAction).Duration;
					var freeGameEndDuration = (fsFeatureScene.FindById("feature_witch").StateMachine.FindStateById("freeGame_end").EnterAction as AbstractIntervalAction).Duration;
					// The flight to pot_placeholder_up lasts the freeGame duration plus half of
					// freeGame_end; the other half is waited after arrival. For example, 1200 and
					// 800 give a flight of 1600 and a wait of 400.
					var moving = GetMovingAction(fsFeatureScene, freeGameDuration + freeGameEndDuration/2, pos,
						_root.FindById<Node>("pot_placeholder_up").TransformModel.Position);
					// fsAction is reassigned for each freeGame group, so only the flight of the
					// last such group is returned; all of them use the same scene.
					fsAction = new SequenceIntervalAction(
						new EmptyIntervalAction(700),
						new FuncIntervalAction(
							() =>
							{
								fsFeatureScene.Visible = true; 
								fsFeatureScene.FindById("feature_witch").StateMachine.SendEvent(new ParamEvent<string>("freeGame"));
							},
							true),
						moving,
						new EmptyIntervalAction(freeGameEndDuration/2),
						new FuncIntervalAction(
							() =>
							{
								fsFeatureScene.Visible = false;
								fsFeatureScene.FindById("feature_witch").StateMachine.SendEvent(new ParamEvent<string>("default"));
							},
							true));
				}
				
			}

			return new ParallelIntervalAction(new ParallelIntervalAction(actions), fsAction);
		}

		/// <summary>
		/// Runs on entering Accelerate. It gathers the distinct cells of all Expand groups that
		/// hold no bubble. For each cell still raised (DrawableIndex above 30), it shows a static
		/// node in the wild state at that cell and records it in _sceneExpandedMap; nodes taken for
		/// other cells go straight back to the pool. Nothing happens when there are no groups or
		/// when _isNeedUnexpand is false, which HideAllScenes sets.
		/// </summary>
		private void UnexpandAction()
		{
			var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand")
				.ToList();
			
			if (groups == null) return;
			
			if (!_isNeedUnexpand)
			{
				return;
			}
			var expandedPositions = new List<int>();

			foreach (var group in groups)
			{
				foreach (var t in group.Positions.Select(p => p.GetValueOrDefault()))
				{
					var reel = (int) (t % _reelEngine.ReelConfig.ReelCount);
					var line = (int) (t / _reelEngine.ReelConfig.ReelCount);
					var reelStoped = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
					var drawindex = reelStoped.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
					if (!_staticScenePositionsMap.ContainsKey(t) && !expandedPositions.Contains(t))
					{
						expandedPositions.Add(t);
						
					}
				}
			}

			var valueList = expandedPositions;
			foreach (var value in valueList)
			{
				// A static node is taken for every gathered cell, so its reset sequence runs even
				// when the node is returned unused.
				var staticMovingScene = GetStaticMovingScene();
				
				var reel = (int) (value % _reelEngine.ReelConfig.ReelCount);
				var line = (int) (value / _reelEngine.ReelConfig.ReelCount);
				var reelStoped = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
				var drawindex = reelStoped.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
				
				if (!_staticScenePositionsMap.ContainsKey(value) && drawindex > 30)
				{
					staticMovingScene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<String>("wild"));
					staticMovingScene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<String>("default"));
					staticMovingScene.FindById("type_feature").StateMachine.SendEvent(new ParamEvent<String>("wild"));
					staticMovingScene.TransformModel.Position = GetDestinationMovingScenePosition(value);
					// Add throws if the cell is already in the map, so RemoveExpandedScenes must
					// have emptied the map beforehand.
					_sceneExpandedMap.Add(value, staticMovingScene);
				}
				else
				{
					ReturnStaticScene(staticMovingScene);
				}
			}
		}
		
		/// <summary>
		/// Clears the expanded overlays. Each recorded cell is removed from _sceneExpandedMap at
		/// once. Its action lowers the cell's DrawableIndex by 30 if it is above 30, shows a burst
		/// for 700, then hides the node and returns it to the static pool. When the current
		/// response has no Expand groups, the method returns straight away and leaves recorded
		/// overlays in place.
		/// </summary>
		protected virtual AbstractIntervalAction RemoveExpandedScenes()
		{
			var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "Expand")
				.ToList();
			if (groups == null || groups.Count == 0) return new EmptyIntervalAction(0);

			var actions = new List<AbstractIntervalAction>();
			var positions = new List<int>();
			foreach (var scene in _sceneExpandedMap)
			{
				positions.Add(scene.Key);
			}

			foreach (var position in positions)
			{
				var reel = (int) (position % _reelEngine.ReelConfig.ReelCount);
				var line = (int) (position / _reelEngine.ReelConfig.ReelCount);
				var reelStoped = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
				// DrawableIndex is read here, when the action is built; the check inside the
				// action compares this captured value.
				var drawindex = reelStoped.Get<int>(_reelEngine.EntityEngine.GetComponentIndex("DrawableIndex"));
				
				var movingScene = _sceneExpandedMap[position];
				_sceneExpandedMap.Remove(position);
				var duration = 700;

				actions.Add(new SequenceIntervalAction(
					new FuncIntervalAction(() =>
					{
						if(drawindex > 30)
						{
							reelStoped.RemoveComponent("DrawableIndex");
							reelStoped.AddComponent("DrawableIndex", drawindex - 30);
						}
						movingScene.Visible = true;
						movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("burst"));
					}, 
						true),
					new EmptyIntervalAction(duration), 
					new FuncIntervalAction(() =>
					{
						movingScene.Visible = false;
						movingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("default"));
						ReturnStaticScene(movingScene);
					}, 
						true)
				));
			}

			return new SequenceIntervalAction(new ParallelIntervalAction(actions));
		}

		/// <summary>
		/// Builds the Stopping move for the response's Current list. Bubbles with both a PosFrom
		/// and a PosTo move between cells, those with PosTo -1 leave the board, and those with
		/// PosFrom -1 arrive from a pot. All of these run in parallel, and a final step makes the
		/// new maps current. Returns a zero-length action when there is no data or the list is
		/// empty.
		/// </summary>
		protected virtual AbstractIntervalAction MovingSceneAction()
		{
			if (_gameStateMachine.CurrentResponse.AdditionalData is InternalMovingSymbols movingSymbols &&
			    (movingSymbols.Current != null && movingSymbols.Current.Count != 0) )
			{
				// _currentBet is written directly, so _currentNoLinesBet is not updated here.
				_currentBet = _slotSession.TotalBet;

				var actions = new List<AbstractIntervalAction>();

				// Waving variants are handed out in order 1 to 5 and refilled once used up; seven
				// moving bubbles get 1, 2, 3, 4, 5, 1, 2.
				var rndState = new List<int> {1, 2, 3, 4, 5};
				// Entries are ordered by descending PosTo, so leaving entries (PosTo -1) come last
				// and the variants follow the target cells from high to low.
				foreach (var node in movingSymbols.Current.OrderByDescending( t => t.PosTo))
				{
					// Arrivals are skipped here and built in the second pass.
					if (node.PosFrom == -1)
					{
					}
					else if (node.PosTo == -1)
					{
						actions.Add(ReelMoveAndOutAction(node));
					}
					else
					{
						if (rndState.Count() == 0)
							rndState = new List<int>() {1, 2, 3, 4, 5};
						var r = rndState.FirstOrDefault();
						actions.Add(ReelMovingAction(node, r));
						rndState.Remove(r);
					}
				}

				// Arrivals are added after all moves and exits, in list order.
				foreach (var node in movingSymbols.Current)
				{
					if (node.PosFrom == -1)
					{
						actions.Add(InitialAction(node));
					}
				}
			
				return new SequenceIntervalAction(
					new ParallelIntervalAction(actions),
					new FuncIntervalAction(() =>
					{
						// Runs after every move has finished. The current maps are replaced by the
						// new maps, so afterwards they hold exactly the bubbles that
						// ReelMovingAction and InitialAction registered under PosTo.
						_scenePositionsMap.Clear();
						foreach (var keyValuePair in _scenePositionsNewMap)
						{
							_scenePositionsMap.Add(keyValuePair.Key, keyValuePair.Value);
						}
						_scenePositionsNewMap.Clear();
						_staticScenePositionsMap.Clear();
						foreach (var keyValuePair in _staticScenePositionsNewMap)
						{							
							_staticScenePositionsMap.Add(keyValuePair.Key, keyValuePair.Value);
						}
						_staticScenePositionsNewMap.Clear();
					}, 
						true)
				);

			}
			
			return new EmptyIntervalAction(0);
		}

		/// <summary>
		/// When the response has BlowMovingSymbols groups, bursts every bubble on the board. Both
		/// bets are reset to -1, and each key is removed from both maps at once, so lookups made
		/// after this call see no bubbles. The burst, the wait for move_wild's burst duration, and
		/// the return of both nodes to their pools happen when the action plays.
		/// </summary>
		protected virtual AbstractIntervalAction RemoveMovingScenes()
		{
			var groups = _gameStateMachine.CurrentResponse?.SpecialSymbolGroups?.Where(x => x.Type == "BlowMovingSymbols")
				.ToList();
			
			if (groups == null || groups.Count == 0) return new EmptyIntervalAction(0);
			
			_lastBet = -1;
			_currentBet = -1;
			
			var actions = new List<AbstractIntervalAction>();
			var positions = new List<int>();
			foreach (var scene in _staticScenePositionsMap)
			{
				positions.Add(scene.Key);
			}

			foreach (var position in positions)
			{
				// The animated map must hold every key of the static map; otherwise the indexer
				// throws.
				var movingScene = _scenePositionsMap[position];
				var staticMovingScene = _staticScenePositionsMap[position];
				_scenePositionsMap.Remove(position);
				_staticScenePositionsMap.Remove(position);
				var duration = (staticMovingScene.FindById("move_wild").StateMachine.FindStateById("burst").EnterAction as AbstractIntervalAction).Duration;

				actions.Add(new SequenceIntervalAction(
					new FuncIntervalAction(() =>
					{
						staticMovingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("burst"));
						staticMovingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("burst"));
						staticMovingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("burst"));
						staticMovingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("burst"));
						staticMovingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("burst"));
					}, 
						true),
					new EmptyIntervalAction(duration), 
					new FuncIntervalAction(() =>
					{
						staticMovingScene.Visible = false;
						staticMovingScene.FindById("move_wild").StateMachine.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_totalBet").StateMachine.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_multiplier").StateMachine.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
						
						ReturnScene(movingScene);
						ReturnStaticScene(staticMovingScene);
					}, 
						true)
				));
			}

			return new SequenceIntervalAction(new ParallelIntervalAction(actions));
		}
		
		/// <summary>
		/// Brings a new bubble onto cell PosTo. An initial node flies from a pot position to the
		/// cell while the paired static and animated nodes wait there. At the end, the static node
		/// is shown, the animated node is placed, and the initial node returns to its pool. The
		/// pair is registered in the new maps under PosTo when the action is built, and the flight
		/// lasts the static node's random_start_0 duration.
		/// </summary>
		protected virtual AbstractIntervalAction InitialAction(InternalMovingPosition group)			
		{
			var staticMovingScene = GetStaticMovingScene();
			var movingScene = GetMovingScene();
			var initialScene = GetInitialMovingScene();
			var duration = (staticMovingScene.FindById("random_start").StateMachine.FindStateById("random_start_0").EnterAction as AbstractIntervalAction).Duration;
					
			// The first step of the action below overwrites this value with 100 + line + reel.
			movingScene.DrawOrder = (int) (100 + group.PosTo > 0 ? (uint) group.PosTo : _reelEngine.ReelConfig.LineCount + 5);
			staticMovingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet).Replace(" ", String.Empty);
			staticMovingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
			staticMovingScene.FindById<TextRendererNode>("free_spins_txt").Text = group.Value.ToString();
			staticMovingScene.FindById<TextRendererNode>("add_free_spins_txt").Text = group.Value.ToString();
			initialScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet).Replace(" ", String.Empty);
			initialScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
			initialScene.FindById<TextRendererNode>("free_spins_txt").Text = group.Value.ToString();
			initialScene.FindById<TextRendererNode>("add_free_spins_txt").Text = group.Value.ToString();
			movingScene.FindById<TextRendererNode>("total_bet_txt").Text = NumberFormatter.FormatLongCoins1K(group.Value * _slotSession.TotalBet).Replace(" ", String.Empty);
			movingScene.FindById<TextRendererNode>("multiplier_txt").Text = group.Value.ToString();
			movingScene.FindById<TextRendererNode>("free_spins_txt").Text = group.Value.ToString();
			movingScene.FindById<TextRendererNode>("add_free_spins_txt").Text = group.Value.ToString();
			var movingScene1Action =
				GetMovingAction(initialScene, duration, GetStartMovingScenePosition(group.PosTo),
					GetDestinationMovingScenePosition(group.PosTo));

			// Add throws if two arrivals, or an arrival and a move, share a PosTo.
			_staticScenePositionsNewMap.Add(group.PosTo, staticMovingScene);
			var rnd = new Random();
			_scenePositionsNewMap.Add(group.PosTo, movingScene);

			// random_start is reset to 0, and then a variant from 1 to 6 is chosen, for both the
			// type's sub-scene and the additional_freeGame sub-scene.
			initialScene.FindById("move_" + group.Type).FindById("random_start").StateMachine
				.SendEvent(new ParamEvent<string>("random_start_0"));
			initialScene.FindById("move_additional_freeGame").FindById("random_start").StateMachine
				.SendEvent(new ParamEvent<string>("random_start_0"));
			initialScene.FindById("move_" + group.Type).FindById("random_start").StateMachine
				.SendEvent(new ParamEvent<string>("random_start_" + rnd.Next(1, 7)));
			initialScene.FindById("move_additional_freeGame").FindById("random_start").StateMachine
				.SendEvent(new ParamEvent<string>("random_start_" + rnd.Next(1, 7)));

			// With fast spins, node and action time scales are SpinSpeedValue * 0.45, so 2 gives
			// 0.9; the last step of the action sets the nodes back to 1.
			if (_fastSpinsProvider.IsFastSpinsEnabled)
			{
				initialScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
				movingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
				staticMovingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
			}
			else
			{
				initialScene.TransformModel.TimeScale = 1;
				movingScene.TransformModel.TimeScale = 1;
				staticMovingScene.TransformModel.TimeScale = 1;
			}
			var action =
				new SequenceIntervalAction(
					new FuncIntervalAction(() =>
					{
								// Draw order and states are set when the action starts, not when
								// it is built.
								var line = _reelEngine.GetLineByPosition(group.PosTo);
								var reel = _reelEngine.GetReelByPosition(group.PosTo);
								initialScene.DrawOrder = 100+line+reel;
								staticMovingScene.DrawOrder = 100+line+reel;
								movingScene.DrawOrder = 100+line+reel;
								initialScene.Visible = true;
								SetState(initialScene, group.Type);
								SetState(staticMovingScene, group.Type);
								SetState(movingScene, group.Type);
					}, 
						true),
					movingScene1Action, 
					new FuncIntervalAction(() =>
					{
						initialScene.TransformModel.TimeScale = 1;
						movingScene.TransformModel.TimeScale = 1;
						staticMovingScene.TransformModel.TimeScale = 1;
						movingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosTo);
						staticMovingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosTo);
						initialScene.Visible = false;
						staticMovingScene.Visible = true;
						staticMovingScene.FindById("move_" + group.Type).StateMachine.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
						initialScene.FindById("move_" + group.Type).StateMachine.SendEvent(new ParamEvent<string>("default"));
						initialScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
						
						initialScene.FindById("move_" + group.Type).FindById("random_start").StateMachine
							.SendEvent(new ParamEvent<string>("random_start_0"));
						initialScene.FindById("move_additional_freeGame").FindById("random_start").StateMachine
							.SendEvent(new ParamEvent<string>("random_start_0"));
						movingScene.FindById("move_" + group.Type).StateMachine.SendEvent(new ParamEvent<string>("default"));
						movingScene.FindById("move_additional_freeGame").StateMachine.SendEvent(new ParamEvent<string>("default"));
						ReturnInitialScene(initialScene);
						
					}, 
						true)
				);
			if (_fastSpinsProvider.IsFastSpinsEnabled)
				action.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
			return action;

		}
		
		/// <summary>
		/// Moves an existing bubble from PosFrom to PosTo. If no bubble is tracked at PosFrom, it
		/// shows the error dialog, completes the game operation with a back-to-lobby result once
		/// that task finishes, and returns a zero-length action. Otherwise only the static node is
		/// interpolated, from its present position over the random_waving_0 duration; the animated
		/// node jumps to the destination in the last step.
		/// </summary>
		protected virtual AbstractIntervalAction ReelMovingAction(InternalMovingPosition group, int randomState)			
		{
			Node movingScene;
			if (!_scenePositionsMap.ContainsKey(group.PosFrom))
			{
				_somethingWentWrongShower.ShowSomethingWentWrong().ContinueWith(arg => { _container.GetService<GameOperation>().Complete(new BackToLobbyGameResult()); }  ); 
				return new EmptyIntervalAction(0);
			}
			
			movingScene = _scenePositionsMap[group.PosFrom];
			var staticMovingScene = _staticScenePositionsMap[group.PosFrom];
			var duration = (staticMovingScene.FindById("random_waving").StateMachine.FindStateById("random_waving_0").EnterAction as AbstractIntervalAction).Duration;
			var movingScene1Action =
				GetMovingAction(staticMovingScene, duration, staticMovingScene.TransformModel.Position,
					GetDestinationMovingScenePosition(group.PosTo));
			
			// The pair is registered under PosTo in the new maps now; the old keys stay in the
			// current maps until MovingSceneAction swaps them.
			_staticScenePositionsNewMap.Add(group.PosTo, staticMovingScene);
			_scenePositionsNewMap.Add(group.PosTo, movingScene);
			// The variant from MovingSceneAction, 1 to 5, is set on the random_waving child of
			// both the type's sub-scene and the additional_freeGame sub-scene.
			staticMovingScene.FindById("move_" + group.Type).FindById("random_waving").StateMachine
				.SendEvent(new ParamEvent<string>("random_waving_" + randomState));
			staticMovingScene.FindById("move_additional_freeGame").FindById("random_waving").StateMachine
				.SendEvent(new ParamEvent<string>("random_waving_" + randomState));
			var fsSound = _container.GetService<IGameResourcesProvider>().FindSound("waving");
			
			if (_fastSpinsProvider.IsFastSpinsEnabled)
			{
				movingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
				staticMovingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
			}
			else
			{
				movingScene.TransformModel.TimeScale = 1;
				staticMovingScene.TransformModel.TimeScale = 1;
			}
			var action = new SequenceIntervalAction(
					new FuncIntervalAction(() =>
					{
						var line = _reelEngine.GetLineByPosition(group.PosTo);
						var reel = _reelEngine.GetReelByPosition(group.PosTo);
						movingScene.DrawOrder = 100+line+reel;
						staticMovingScene.DrawOrder = 100+line+reel;
						staticMovingScene.Visible = true;
						fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
						staticMovingScene.FindById("move_" + group.Type).StateMachine
							.SendEvent(new ParamEvent<string>("waving"));
						staticMovingScene.FindById("move_additional_freeGame").StateMachine
							.SendEvent(new ParamEvent<string>("waving"));
					}, 
						true),
					movingScene1Action, 
					new FuncIntervalAction(() =>
					{
						movingScene.TransformModel.TimeScale = 1;
						staticMovingScene.TransformModel.TimeScale = 1;
						fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
						staticMovingScene.FindById("move_" + group.Type).StateMachine
							.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_additional_freeGame").StateMachine
							.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_" + group.Type).FindById("random_waving").StateMachine
							.SendEvent(new ParamEvent<string>("random_waving_0"));
						staticMovingScene.FindById("move_additional_freeGame").FindById("random_waving").StateMachine
							.SendEvent(new ParamEvent<string>("random_waving_0"));
						movingScene.TransformModel.Position = GetDestinationMovingScenePosition(group.PosTo);
					}, 
						true)
				);
			if (_fastSpinsProvider.IsFastSpinsEnabled)
				action.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
			return action;
		}

		/// <summary>
		/// Takes a bubble off the board. Both nodes are removed from the current maps when the
		/// action is built, and the static node flies to the row above the board in PosFrom's
		/// column. Both nodes are then reset and returned to their pools. A missing bubble is
		/// handled as in ReelMovingAction.
		/// </summary>
		protected virtual AbstractIntervalAction ReelMoveAndOutAction(InternalMovingPosition group)			
		{
			Node movingScene;
		
			if (!_scenePositionsMap.ContainsKey(group.PosFrom))
			{
				_somethingWentWrongShower.ShowSomethingWentWrong().ContinueWith(arg => { _container.GetService<GameOperation>().Complete(new BackToLobbyGameResult()); }  );
				return new EmptyIntervalAction(0);
			}
			movingScene = _scenePositionsMap[group.PosFrom];
			_scenePositionsMap.Remove(group.PosFrom);
			var staticMovingScene = _staticScenePositionsMap[group.PosFrom];
			_staticScenePositionsMap.Remove(group.PosFrom);
			var duration = (staticMovingScene.FindById("random_waving").StateMachine.FindStateById("random_waving_0").EnterAction as AbstractIntervalAction).Duration;

			// PosTo is -1 for bubbles that leave, so PosFrom is used to give the exit point a
			// column.
			var outPos = group.PosFrom;

			var movingScene1Action =
				GetMovingAction(staticMovingScene, duration, staticMovingScene.TransformModel.Position,
					GetOutDestinationMovingScenePosition(outPos));
			var fsSound = _container.GetService<IGameResourcesProvider>().FindSound("waving");
			if (_fastSpinsProvider.IsFastSpinsEnabled)
			{
				movingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
				staticMovingScene.TransformModel.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
			}
			else
			{
				movingScene.TransformModel.TimeScale = 1;
				staticMovingScene.TransformModel.TimeScale = 1;
			}
			var action = new SequenceIntervalAction(
					new FuncIntervalAction(() =>
					{
						fsSound.StateMachine.SendEvent(new ParamEvent<string>("play"));
						// Draw order 99 is below the 100 + line + reel used for bubbles that stay.
						movingScene.DrawOrder = 99;
						staticMovingScene.DrawOrder = 99;
						staticMovingScene.Visible = true;
						staticMovingScene.FindById("move_" + group.Type).StateMachine
							.SendEvent(new ParamEvent<string>("waving"));
						staticMovingScene.FindById("move_additional_freeGame").StateMachine
							.SendEvent(new ParamEvent<string>("waving"));
					}, 
						true),
					movingScene1Action, 
					new FuncIntervalAction(() =>
					{
						movingScene.TransformModel.TimeScale = 1;
						staticMovingScene.TransformModel.TimeScale = 1;
						fsSound.StateMachine.SendEvent(new ParamEvent<string>("stop"));
						staticMovingScene.Visible = false;
						staticMovingScene.FindById("move_" + group.Type).StateMachine
							.SendEvent(new ParamEvent<string>("default"));
						staticMovingScene.FindById("move_additional_freeGame").StateMachine
							.SendEvent(new ParamEvent<string>("default"));
						// The animated node is set to the PosFrom cell before it goes back to the
						// pool.
						movingScene.TransformModel.Position = GetDestinationMovingScenePosition(outPos);
						ReturnScene(movingScene);
						ReturnStaticScene(staticMovingScene);
					}, 
						true)
				);
			if (_fastSpinsProvider.IsFastSpinsEnabled)
				action.TimeScale = _fastSpinsProvider.SpinSpeedValue * 0.45f;
			return action;
		}
		
		/// <summary>
		/// Linear interpolation from start to end over the given duration, writing each
		/// intermediate value to the node's position.
		/// </summary>
		protected AbstractIntervalAction GetMovingAction(Node movingScene, int duration, Vector2D startPosition, Vector2D endPosition)
		{
			return new InterpolateIntervalAction<Vector2D>().WithParameters(duration, startPosition, endPosition,
				Vector2D.LinearInterpolation,
				d =>
				{
					movingScene.TransformModel.Position = d;
				});
		}
		
		/// <summary>
		/// Turns a cell index into a local offset: the value named line is the column, pos %
		/// ReelCount, and reel is the row, pos / ReelCount. Example: with five reels, pos 7 gives
		/// column 2 and row 1, so the offset is (2 * SymbolSize.X, SymbolSize.Y).
		/// </summary>
		protected Vector2D GetDestinationMovingScenePosition(int positionOnReels)
		{
			var line = positionOnReels % (int) _reelEngine.ReelConfig.ReelCount;
			var reel = (positionOnReels / (int) _reelEngine.ReelConfig.ReelCount);

			Vector2D position = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * line,
				_reelEngine.ReelConfig.SymbolSize.Y * reel);

			return position;
		}
		
		/// <summary>
		/// Same column as the destination position, with row -1, one symbol height above row 0.
		/// </summary>
		protected Vector2D GetOutDestinationMovingScenePosition(int positionOnReels)
		{
			var line = positionOnReels % (int) _reelEngine.ReelConfig.ReelCount;
			var reel = -1;

			Vector2D position = new Vector2D(_reelEngine.ReelConfig.SymbolSize.X * line,
				_reelEngine.ReelConfig.SymbolSize.Y * reel);

			return position;
		}
		
		/// <summary>
		/// Picks a pot placeholder by column: column 1 uses 0; 2 picks 0 or 1; 3 picks 1 or 2; 4
		/// picks 2 or 3; 5 uses 3; any other column, 0 included, picks 1 or 2. Random.Next excludes
		/// its upper bound, so Next(2) gives 0 or 1.
		/// </summary>
		protected Vector2D GetStartMovingScenePosition(int positionOnReels)
		{
			var line = positionOnReels % (int) _reelEngine.ReelConfig.ReelCount;
			var rnd = new Random();
			switch (line)
			{
				case 1: return _root.FindById<Node>("pot_placeholder_"+0).TransformModel.Position;
				case 2: return _root.FindById<Node>("pot_placeholder_"+rnd.Next(2)).TransformModel.Position;
				case 3: return _root.FindById<Node>("pot_placeholder_"+rnd.Next(1,3)).TransformModel.Position;
				case 4: return _root.FindById<Node>("pot_placeholder_"+rnd.Next(2,4)).TransformModel.Position;
				case 5: return _root.FindById<Node>("pot_placeholder_"+3).TransformModel.Position;
				default:
					return _root.FindById<Node>("pot_placeholder_"+rnd.Next(1,3)).TransformModel.Position;
			}
		}

		/// <summary>
		/// Removes the handlers that were subscribed as method groups and empties the maps and
		/// pools. Clearing the lists drops only this provider's references; the nodes stay children
		/// of their holders. The lambdas on Init.Entering and Accelerate.Exited and the wrapped
		/// enter actions are not touched here.
		/// </summary>
		void IDisposable.Dispose()
		{
			_gameStateMachine.Init.Entered -= RecoveryMovingSceneAction;
			_gameStateMachine.Init.Entered -= GetLastBet;
			_gameStateMachine.Accelerate.Entered -= OnMakeRequest;
			_gameStateMachine.BeginFreeSpinsPopup.Entered -= HideAllScenes;
			_gameStateMachine.EndFreeSpinsPopup.Exited -= RecoveryAfterFs;
			_gameStateMachine.Accelerate.Entered -= UnexpandAction;
			_slotSession.NewBetAvailable -= SetBets;
			_scenePositionsMap.Clear();
			_scenePositionsNewMap.Clear();
			_staticScenePositionsMap.Clear();
			_staticScenePositionsNewMap.Clear();
			_movingScenes.Clear();
			_movingScenesStatic.Clear();
			_movingScenesInitial.Clear();
			_sceneExpandedMap.Clear();
			_fsFeatureScenes.Clear();
		}
	}
}
