/*
 * Drives the footer total-win popup, the eight-part bonus wheel, the per-symbol win counters and
 * the box display of the game scene from spin responses. The constructor resolves every footer and
 * scene node by id and prepends lazily built action sequences to three game state machine states:
 * ShortWinLines, BeginFreeSpins and EndFreeSpins. Each builder reads the response's "FeatureWin",
 * "BoxState" and "EndMultiplier" special symbol groups and queues state events and waits into a
 * single SequenceAction. The base-class hooks further down only tell the total win controller
 * which amount to show, hide or reset. The builders also share _boxCtrl.CurrentBox, which they
 * compare and overwrite.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autofac;
using Solrivex.Common.Util;
using Solrivex.Machines.Slots.Common.Footer.Listeners;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Scene;
using ReelEngine.Actions.Infra;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using ReelEngine.NetAPI;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game59
{
	class Game79TotalWinMachineListener : TotalWinMachineListener
	{
		/// <summary>
		/// Receives every ShowTotalWin, HideView and reset call, both from queued actions and from
		/// the overridden hooks.
		/// </summary>
		private readonly ITotalWinController _totalWinController;
		/// <summary>
		/// Supplies CurrentResponse to the lazy actions and the three states whose enter actions
		/// the constructor wraps.
		/// </summary>
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;

		private Node _multiplierScene;
		private Node _twNode;
		private BitmapTextNode _twTextNode;
		/// <summary>
		/// Footer control whose "win" state EndFreeSpinsEntered plays when the response carries an
		/// EndMultiplier group.
		/// </summary>
		private Node _multiplierControl;
		/// <summary>
		/// State holder for the total-win popup; the builders send it "show", "double" and "hide"
		/// and wait for the length of those states' enter actions.
		/// </summary>
		private Node _currentTextControl;
		private BitmapTextNode _currentText;
		/// <summary>
		/// Eight wheel-part nodes, indexed by a wheel position taken from a group's Positions; they
		/// receive "empty", "lose_{SymbolId}" and "bonus_{n}" events.
		/// </summary>
		private List<Node> _wheelFsNode;
		/// <summary>
		/// Indexed as [bonus row 0..3, wheel part 0..7], the same order as the
		/// "txtBonus_{row}_{part}" ids it is filled from.
		/// </summary>
		private BitmapTextNode[,] _wheelFsTextsNode;
		/// <summary>
		/// Four counters indexed by a FeatureWin group's SymbolId, so that SymbolId has to stay
		/// within 0..3.
		/// </summary>
		private List<BitmapTextNode> _winTextsNode;
		/// <summary>
		/// Wraps a wheel repaint: "hideBox" plays before the parts are reset and "showBox" plays
		/// after.
		/// </summary>
		private Node _statesChangeBoxControl;
		private Node _wheelControllNode;
		/// <summary>
		/// Scene node (not footer) that receives "box_{n}" with n capped at 10.
		/// </summary>
		private Node _boxesNode;
		/// <summary>
		/// Scene node that receives "part_{n}", where n counts the BoxState positions holding a
		/// value above -1.
		/// </summary>
		private Node _wheelNode;
		private BitmapTextNode _txtBoxesNode;
		private Node _multiplierTextControl;
		private Node _statesWinControl;
		private BitmapTextNode _multiplierText;
		private Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game79.Game79BoxBtnController _btnCtrl;
		/// <summary>
		/// Its CurrentBox is compared with the response's box count and overwritten while a
		/// sequence is being built, not when the sequence runs.
		/// </summary>
		private Game79BoxController _boxCtrl;

		/// <summary>
		/// Resolves every node up front, so a missing id or an unexpected provider type shows up at
		/// construction and not in the middle of an animation.
		/// </summary>
		public Game79TotalWinMachineListener(ServiceContainer container, ITotalWinController totalWinController) : base(container, totalWinController)
		{
			_totalWinController = totalWinController;

			// The resources provider has to be a SolrivexGameResourcesProvider, because only that
			// type exposes Footer here.
			Pulse.Scene.Node footer = (Container.GetService<IGameResourcesProvider>() as SolrivexGameResourcesProvider).Footer;

			_multiplierControl = footer.FindById<Node>("statesMultiplier");
			_statesChangeBoxControl = footer.FindById<Node>("statesChangeBox");
			_currentTextControl = footer.FindById<Node>("statesTotalWin");
			_statesWinControl = footer.FindById<Node>("statesWin");
			_currentText = footer.FindById<BitmapTextNode>("txtTotalWin");

			// Box and wheel-summary nodes are searched in the game scene, while every other node
			// is searched in the footer.
			Node gameNode = container.GetService<reelengine.pcl.ISlotGame>().GameNode;

			_btnCtrl = Container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game79.Game79BoxBtnController>();
			_boxCtrl = Container.GetService<Game79BoxController>();

			_wheelControllNode = footer.FindById<Node>("statesWheel");
			_wheelFsNode = new List<Node>();
			// Rows are the four bonus kinds and columns are the eight wheel parts, the same bounds
			// as the nested loops below.
			_wheelFsTextsNode = new BitmapTextNode[4, 8];
			_winTextsNode = new List<BitmapTextNode>();

			// For each of the eight wheel parts, the loop fetches its four bonus texts and then
			// the part's own state node.
			for (int i = 0; i < 8; i++) {

				for (int j = 0; j < 4; j++) {
					_wheelFsTextsNode[j, i] = footer.FindById<BitmapTextNode>($"txtBonus_{j}_{i}");
				}
				_wheelFsNode.Add(footer.FindById<Node>($"statesPart_{i}"));

			}
			for (int i = 0; i < 4; i++) {
				_winTextsNode.Add(footer.FindById<BitmapTextNode>($"txtWin_{i}"));
			}
			_boxesNode = gameNode.FindById<Node>("statesBoxes");
			_wheelNode = gameNode.FindById<Node>("statesParts");
			_txtBoxesNode = gameNode.FindById<BitmapTextNode>("txtBoxes");

			_multiplierTextControl = footer.FindById<Node>("statesMultiplier");
			_multiplierText = footer.FindById<BitmapTextNode>("txtMultiplier");

			_btnCtrl = Container.GetService<Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game79.Game79BoxBtnController>();

			// The state machine is fetched last because the lambdas below capture it and read its
			// CurrentResponse.
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;

			// The LazyAction runs the builder with the response current at that moment, and its
			// sequence comes before the state's existing enter action. If the state has no enter
			// action, an empty interval takes its place.
			_gameStateMachine.ShortWinLines.EnterAction = new SequenceAction(new LazyAction(() => ShortWinLinesEntered(_gameStateMachine.CurrentResponse)), _gameStateMachine.ShortWinLines.EnterAction ?? new EmptyIntervalAction());

			_gameStateMachine.BeginFreeSpins.EnterAction = new SequenceAction(new LazyAction(() => BeginFsAction(_gameStateMachine.CurrentResponse)), _gameStateMachine.BeginFreeSpins.EnterAction ?? new EmptyIntervalAction());

			_gameStateMachine.EndFreeSpins.EnterAction = new SequenceAction(new LazyAction(() => EndFreeSpinsEntered(_gameStateMachine.CurrentResponse)), _gameStateMachine.EndFreeSpins.EnterAction ?? new EmptyIntervalAction());
		}

		/// <summary>
		/// Builds the free-spin animation that runs ahead of ShortWinLines. It has three stages: a
		/// plain total-win popup, a feature-win branch chosen by SymbolId, and a box and wheel
		/// refresh. Each stage adds actions only when its groups are present. If none apply, an
		/// empty sequence is returned.
		/// </summary>
		public AbstractAction ShortWinLinesEntered(ISpinResponse current)
		{
			var fsActions = new List<AbstractAction>();
			// A plain popup appears only during free spins with a nonzero win and no FeatureWin
			// group; a feature win gets its own display below.
			if (current.SpecialSymbolGroups != null && current.TotalWin != 0 && !current.SpecialSymbolGroups.Any(x => x.Type == "FeatureWin") && current.FreeSpinsInfo != null) {

				// Send total win.
				fsActions.Add(new FuncIntervalAction(() => {
					_currentText.Text = NumberFormatter.Format(current.TotalWin);
					_currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"));
				}));
				// Waits for the "show" animation plus 500 more. The state's enter action has to be
				// an AbstractIntervalAction for its Duration to be read.
				fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 500));
				fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
				fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration));

				// Update total win.
				fsActions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600)));
				fsActions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600)));
			}

			// The BoxState group is looked up once and reused by both the feature branch and the
			// box refresh.
			var boxSpecGroups = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "BoxState");

			// The feature and box stages are skipped on the spin that starts free spins.
			if (current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event != "started") {
				var specGroup = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "FeatureWin");
				if (specGroup != null && boxSpecGroups != null) {
					// Positions has to contain at least one non-null entry, whose value selects
					// which of the eight wheel parts the feature landed on.
					var winPosition = specGroup.Positions.FirstOrDefault().Value;
					// SymbolId 0 and 1 share this branch. With a jackpot amount, the jackpot is
					// shown and then switched to the spin total. For SymbolId 1 with no jackpot
					// but a positive free-spin total, the alternate "_1" win plays. In any other
					// case the part plays its "lose" animation.
					if (specGroup.SymbolId == 0 || specGroup.SymbolId == 1) {
						// TotalJackPotWin has to hold a value here, even when TotalWin is zero,
						// because the right-hand check reads .Value.
						if (current.TotalWin != 0 && specGroup.TotalJackPotWin.Value > 0) {
							// Send total win.
							fsActions.Add(new FuncIntervalAction(() => {
								// The popup first shows the jackpot amount and later, after
								// "double", is rewritten to the whole spin win.
								_currentText.Text = NumberFormatter.Format(specGroup.TotalJackPotWin.Value);
							}));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"))));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 500));
							// The landed wheel part is cleared before the matching counter and win
							// state play.
							fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
							// The counter for this symbol kind shows the group's collected count,
							// for example SymbolId 1 with CollectCount 3 sets the second counter
							// to "3".
							fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
							fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}"))));
							fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
							// Waits for the full win_{SymbolId} animation before the popup is
							// changed again.
							fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("double"))));
							// A fixed pause of 750 lets the "double" effect play before the text
							// switches to TotalWin.
							fsActions.Add(new EmptyIntervalAction(750));
							fsActions.Add(new FuncIntervalAction(() => {
								_currentText.Text = NumberFormatter.Format(current.TotalWin);
							}));
							fsActions.Add(new EmptyIntervalAction(500));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration));
							fsActions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600)));
						}
						else if (specGroup.SymbolId == 1 && current.FreeSpinsInfo.TotalWin.Value > 0) {
							fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
							// This variant targets the state "win_1_1", because SymbolId is always
							// 1 in this branch.
							fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}_1"))));
							fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}_1").EnterAction as AbstractIntervalAction).Duration));
						}
						else {
							// A "lose" event goes only to the landed part, and the wait uses that
							// same part's lose state length.
							fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>($"lose_{specGroup.SymbolId}"))));
							fsActions.Add(new EmptyIntervalAction((_wheelFsNode[winPosition].StateMachine.FindStateById($"lose_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
						}
					}
					else if (specGroup.SymbolId == 3) {
						fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
						fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
						fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}"))));
						fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
						fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
					}
					else {
						if (current.TotalWin != 0 && specGroup.TotalJackPotWin.Value > 0) {
							// Send total win.
							fsActions.Add(new FuncIntervalAction(() => {
								_currentText.Text = NumberFormatter.Format(specGroup.TotalJackPotWin.Value);
							}));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"))));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 500));
							// An extra fixed wait of 500 follows the show wait, so the jackpot
							// stays visible longer in this branch.
							fsActions.Add(new EmptyIntervalAction(500));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("hide"))));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration));
							fsActions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600)));
						}
						fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
						fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
						fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}"))));
						fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
						fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));

						// For SymbolId 2, a positive first PositionsWin entry is written into the
						// multiplier text and its control is shown.
						if (specGroup.SymbolId == 2 && specGroup.PositionsWin.FirstOrDefault().Value > 0) {
							fsActions.Add(new FuncIntervalAction(() => _multiplierText.Text = specGroup.PositionsWin.FirstOrDefault().ToString()));
							fsActions.Add(new FuncIntervalAction(() => _multiplierTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"))));
						}
					}
					// The landed part is sent "empty" once more at the end of every branch,
					// including the "lose" path.
					fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
				}
				// Box refresh runs whenever a BoxState group exists, with or without a feature
				// win.
				if (boxSpecGroups != null) {
					fsActions.Add(new FuncIntervalAction(() => {
						// The box event is capped at 10: a count of 14 sends "box_10" and a count
						// of 7 sends "box_7". A null count fails the comparison and also yields
						// 10.
						_boxesNode.StateMachine.SendEvent(new ParamEvent<string>($"box_{(boxSpecGroups.CollectCount <= 10 ? boxSpecGroups.CollectCount : 10)}"));
						_wheelNode.StateMachine.SendEvent(new ParamEvent<string>($"part_{boxSpecGroups.Positions.Count(x => x > -1)}"));
					}));

					fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
					// State machine box send event.
					if (_boxCtrl.CurrentBox >= 1 && _boxCtrl.CurrentBox > boxSpecGroups.CollectCount.Value && current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event != "finished") {
						// The new count is stored right away, so a later build in the same flow
						// compares against it.
						_boxCtrl.CurrentBox = boxSpecGroups.CollectCount.Value;
						fsActions.Add(new FuncIntervalAction(() => _statesChangeBoxControl.StateMachine.SendEvent(new ParamEvent<string>("hideBox"))));
						fsActions.Add(new EmptyIntervalAction((_statesChangeBoxControl.StateMachine.FindStateById("hideBox").EnterAction as AbstractIntervalAction).Duration));
						// Positions has to have no more entries than the eight wheel parts, and
						// any value above -1 has to be a bonus row from 0 to 3.
						for (int j = 0; j < boxSpecGroups.Positions.Count; j++) {
							// Copying j into pos keeps each closure bound to its own part.
							// Capturing the loop variable directly would give every closure its
							// final value.
							var pos = j;
							if (boxSpecGroups.Positions[j] > -1) {
								fsActions.Add(new FuncIntervalAction(() => {
									_wheelFsNode[pos].StateMachine.SendEvent(new ParamEvent<string>($"bonus_{boxSpecGroups.Positions[pos]}"));
									// Position 3 holding 2 sends "bonus_2" to part 3 and writes
									// PreviousPositions[3] into text [2, 3].
									_wheelFsTextsNode[boxSpecGroups.Positions[pos].Value, pos].Text = boxSpecGroups.PreviousPositions[pos].ToString();
								}));
							}
							else {
								fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[pos].StateMachine.SendEvent(new ParamEvent<string>($"empty"))));
							}
						}
						fsActions.Add(new FuncIntervalAction(() => _statesChangeBoxControl.StateMachine.SendEvent(new ParamEvent<string>("showBox"))));
						fsActions.Add(new EmptyIntervalAction((_statesChangeBoxControl.StateMachine.FindStateById("showBox").EnterAction as AbstractIntervalAction).Duration));
					}

					// The box and part events are sent again after the possible rebuild, so the
					// scene ends up matching the response.
					fsActions.Add(new FuncIntervalAction(() => {
						_boxesNode.StateMachine.SendEvent(new ParamEvent<string>($"box_{(boxSpecGroups.CollectCount <= 10 ? boxSpecGroups.CollectCount : 10)}"));
						_wheelNode.StateMachine.SendEvent(new ParamEvent<string>($"part_{boxSpecGroups.Positions.Count(x => x > -1)}"));
					}));
				}
			}

			// Both outcomes return a SequenceAction, so the wrapped enter action can rely on one.
			return fsActions.Count > 0 ? new SequenceAction(fsActions) : new SequenceAction(new EmptyIntervalAction());
		}

		/// <summary>
		/// Builds the sequence that runs ahead of EndFreeSpins. The feature and box stages match
		/// ShortWinLinesEntered. After them come a plain popup, an optional multiplier step and a
		/// final box refresh. The EndMultiplier group decides which amount the jackpot branches
		/// hand to the total win controller.
		/// </summary>
		public AbstractAction EndFreeSpinsEntered(ISpinResponse current)
		{

			var fsActions = new List<AbstractAction>();

			var boxSpecGroups = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "BoxState");
			// Absent EndMultiplier leaves endGroup null, and the later steps then fall back to
			// FreeSpinsInfo.TotalWin.
			var endGroup = current.SpecialSymbolGroups?.Where(x => x.Type == "EndMultiplier").FirstOrDefault();

			if (current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event != "started") {
				var specGroup = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "FeatureWin");
				if (specGroup != null && boxSpecGroups != null) {
					var winPosition = specGroup.Positions.FirstOrDefault().Value;
					if (specGroup.SymbolId == 0 || specGroup.SymbolId == 1) {
						if (current.TotalWin != 0 && specGroup.TotalJackPotWin.Value > 0) {
							// Send total win.
							fsActions.Add(new FuncIntervalAction(() => {
								_currentText.Text = NumberFormatter.Format(specGroup.TotalJackPotWin.Value);
							}));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"))));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 500));
							fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
							fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
							fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}"))));
							fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
							fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("double"))));
							fsActions.Add(new EmptyIntervalAction(750));
							fsActions.Add(new FuncIntervalAction(() => {
								_currentText.Text = NumberFormatter.Format(current.TotalWin);
							}));
							fsActions.Add(new EmptyIntervalAction(500));
							fsActions.Add(new FuncIntervalAction(() => {
								_currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("hide"));
							}));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration));
							// With an EndMultiplier group, the second PositionsWin entry is shown
							// instead of the free-spin total, so that entry has to exist and hold
							// a value.
							fsActions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(endGroup != null ? endGroup.PositionsWin[1].Value : current.FreeSpinsInfo.TotalWin.Value, 600)));
						}
						else if (specGroup.SymbolId == 1 && current.FreeSpinsInfo.TotalWin.Value > 0) {
							fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
							fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}_1"))));
							fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}_1").EnterAction as AbstractIntervalAction).Duration));
						}
						else {
							fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>($"lose_{specGroup.SymbolId}"))));
							fsActions.Add(new EmptyIntervalAction((_wheelFsNode[winPosition].StateMachine.FindStateById($"lose_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
						}
					}
					else if (specGroup.SymbolId == 3) {
						fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
						fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
						fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}"))));
						fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
						fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
					}
					else {
						// Unlike ShortWinLinesEntered, the counter, win state and box text for
						// this branch are queued only when a jackpot amount was shown.
						if (current.TotalWin != 0 && specGroup.TotalJackPotWin.Value > 0) {
							// Send total win.
							fsActions.Add(new FuncIntervalAction(() => {
								_currentText.Text = NumberFormatter.Format(specGroup.TotalJackPotWin.Value);
							}));
							fsActions.Add(new FuncIntervalAction(() => _currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"))));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 500));
							fsActions.Add(new EmptyIntervalAction(500));
							fsActions.Add(new FuncIntervalAction(() => {
								_currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("hide"));
							}));
							fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration));
							fsActions.Add(new FuncIntervalAction(() => _totalWinController.ShowTotalWin(endGroup != null ? endGroup.PositionsWin[1].Value : current.FreeSpinsInfo.TotalWin.Value, 600)));
							fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
							fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
							fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}"))));
							fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
							fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
						}

						if (specGroup.SymbolId == 2 && specGroup.PositionsWin.FirstOrDefault().Value > 0) {
							fsActions.Add(new FuncIntervalAction(() => _multiplierText.Text = specGroup.PositionsWin.FirstOrDefault().ToString()));
							fsActions.Add(new FuncIntervalAction(() => _multiplierTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"))));
						}
					}
					fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
				}
				if (boxSpecGroups != null) {
					fsActions.Add(new FuncIntervalAction(() => {
						_boxesNode.StateMachine.SendEvent(new ParamEvent<string>($"box_{(boxSpecGroups.CollectCount <= 10 ? boxSpecGroups.CollectCount : 10)}"));
						_wheelNode.StateMachine.SendEvent(new ParamEvent<string>($"part_{boxSpecGroups.Positions.Count(x => x > -1)}"));
					}));

					fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
					// State machine box send event.
					if (_boxCtrl.CurrentBox >= 1 && _boxCtrl.CurrentBox > boxSpecGroups.CollectCount.Value && current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event != "finished") {
						_boxCtrl.CurrentBox = boxSpecGroups.CollectCount.Value;
						fsActions.Add(new FuncIntervalAction(() => _statesChangeBoxControl.StateMachine.SendEvent(new ParamEvent<string>("hideBox"))));
						fsActions.Add(new EmptyIntervalAction((_statesChangeBoxControl.StateMachine.FindStateById("hideBox").EnterAction as AbstractIntervalAction).Duration));
						for (int j = 0; j < boxSpecGroups.Positions.Count; j++) {
							var pos = j;
							if (boxSpecGroups.Positions[j] > -1) {
								fsActions.Add(new FuncIntervalAction(() => {
									_wheelFsNode[pos].StateMachine.SendEvent(new ParamEvent<string>($"bonus_{boxSpecGroups.Positions[pos]}"));
									_wheelFsTextsNode[boxSpecGroups.Positions[pos].Value, pos].Text = boxSpecGroups.PreviousPositions[pos].ToString();
								}));
							}
							else {
								fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[pos].StateMachine.SendEvent(new ParamEvent<string>($"empty"))));
							}
						}
						fsActions.Add(new FuncIntervalAction(() => _statesChangeBoxControl.StateMachine.SendEvent(new ParamEvent<string>("showBox"))));
						fsActions.Add(new EmptyIntervalAction((_statesChangeBoxControl.StateMachine.FindStateById("showBox").EnterAction as AbstractIntervalAction).Duration));
					}

					fsActions.Add(new FuncIntervalAction(() => {
						_boxesNode.StateMachine.SendEvent(new ParamEvent<string>($"box_{(boxSpecGroups.CollectCount <= 10 ? boxSpecGroups.CollectCount : 10)}"));
						_wheelNode.StateMachine.SendEvent(new ParamEvent<string>($"part_{boxSpecGroups.Positions.Count(x => x > -1)}"));
					}));
				}
			}

			// The plain popup here also requires that no EndMultiplier group exists, but it does
			// not require FreeSpinsInfo, even though its actions read FreeSpinsInfo.TotalWin.
			if (current.SpecialSymbolGroups != null && current.TotalWin != 0 && !current.SpecialSymbolGroups.Any(x => x.Type == "FeatureWin") && !current.SpecialSymbolGroups.Any(x => x.Type == "EndMultiplier")) {

				// Send total win.
				fsActions.Add(new FuncIntervalAction(() => {
					_currentText.Text = NumberFormatter.Format(current.TotalWin);
					_currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("show"));
				}));
				fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("show").EnterAction as AbstractIntervalAction).Duration + 500));
				fsActions.Add(new FuncIntervalAction(() => {
					_currentTextControl.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				}));
				fsActions.Add(new EmptyIntervalAction((_currentTextControl.StateMachine.FindStateById("hide").EnterAction as AbstractIntervalAction).Duration));
				fsActions.Add(new FuncIntervalAction(() => {
					_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
				}));
				fsActions.Add(new FuncIntervalAction(() => {
					_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
				}));
			}

			// Without an EndMultiplier group only the free-spin total is pushed. With one, the
			// multiplier "win" animation plays before the total and is followed by a pause of 500.
			if (current.SpecialSymbolGroups == null || endGroup == null) {
				fsActions.Add(new FuncIntervalAction(() => {
					_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
				}));
			}
			else if (endGroup != null) {
				fsActions.Add(new FuncIntervalAction(() => {
					_multiplierControl.StateMachine.SendEvent(new ParamEvent<string>("win"));
				}));
				fsActions.Add(new EmptyIntervalAction((_multiplierControl.StateMachine.FindStateById("win").EnterAction as AbstractIntervalAction).Duration));
				// Update total win.
				fsActions.Add(new FuncIntervalAction(() => {
					_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
				}));

				fsActions.Add(new EmptyIntervalAction(500));
			}
			// A closing box refresh runs whether or not the free-spin stages above ran, because it
			// does not depend on the Event check.
			if (boxSpecGroups != null) {
				fsActions.Add(new FuncIntervalAction(() => {
					_boxesNode.StateMachine.SendEvent(new ParamEvent<string>($"box_{(boxSpecGroups.CollectCount <= 10 ? boxSpecGroups.CollectCount : 10)}"));
					_wheelNode.StateMachine.SendEvent(new ParamEvent<string>($"part_{boxSpecGroups.Positions.Count(x => x > -1)}"));
				}));
				fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
			}

			return fsActions.Count > 0 ? new SequenceAction(fsActions) : new SequenceAction(new EmptyIntervalAction());
		}

		/// <summary>
		/// Overridden with an empty body, so the base handling for this state does not run. The
		/// end-of-free-spins display comes from EndFreeSpinsEntered.
		/// </summary>
		public override void OnEndOfFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
		}

		/// <summary>
		/// Builds the sequence that runs ahead of BeginFreeSpins. It acts only when free spins were
		/// "added" by a feature win alongside a BoxState group. In that case it plays the standard
		/// win for the landed part and the same conditional wheel rebuild as the other builders.
		/// </summary>
		public AbstractAction BeginFsAction(ISpinResponse current)
		{
			var fsActions = new List<AbstractAction>();

			var boxSpecGroups = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "BoxState");
			var specGroup = current.SpecialSymbolGroups?.FirstOrDefault(x => x.Type == "FeatureWin");
			if (specGroup != null && boxSpecGroups != null && current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event == "added") {
				var winPosition = specGroup.Positions.FirstOrDefault().Value;
				fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));
				fsActions.Add(new FuncIntervalAction(() => _winTextsNode[(int)specGroup.SymbolId].Text = specGroup.CollectCount.ToString()));
				fsActions.Add(new FuncIntervalAction(() => _statesWinControl.StateMachine.SendEvent(new ParamEvent<string>($"win_{specGroup.SymbolId}"))));
				fsActions.Add(new FuncIntervalAction(() => _txtBoxesNode.Text = boxSpecGroups.CollectCount.ToString()));
				fsActions.Add(new EmptyIntervalAction((_statesWinControl.StateMachine.FindStateById($"win_{specGroup.SymbolId}").EnterAction as AbstractIntervalAction).Duration));
				fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[winPosition].StateMachine.SendEvent(new ParamEvent<string>("empty"))));

				// State machine box send event.
				if (_boxCtrl.CurrentBox >= 1 && _boxCtrl.CurrentBox > boxSpecGroups.CollectCount.Value && current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event != "finished") {
					_boxCtrl.CurrentBox = boxSpecGroups.CollectCount.Value;
					fsActions.Add(new FuncIntervalAction(() => _statesChangeBoxControl.StateMachine.SendEvent(new ParamEvent<string>("hideBox"))));
					fsActions.Add(new EmptyIntervalAction((_statesChangeBoxControl.StateMachine.FindStateById("hideBox").EnterAction as AbstractIntervalAction).Duration));
					for (int j = 0; j < boxSpecGroups.Positions.Count; j++) {
						var pos = j;
						if (boxSpecGroups.Positions[j] > -1) {
							fsActions.Add(new FuncIntervalAction(() => {
								_wheelFsNode[pos].StateMachine.SendEvent(new ParamEvent<string>($"bonus_{boxSpecGroups.Positions[pos]}"));
								_wheelFsTextsNode[boxSpecGroups.Positions[pos].Value, pos].Text = boxSpecGroups.PreviousPositions[pos].ToString();
							}));
						}
						else {
							fsActions.Add(new FuncIntervalAction(() => _wheelFsNode[pos].StateMachine.SendEvent(new ParamEvent<string>($"empty"))));
						}
					}
					fsActions.Add(new FuncIntervalAction(() => _statesChangeBoxControl.StateMachine.SendEvent(new ParamEvent<string>("showBox"))));
					fsActions.Add(new EmptyIntervalAction((_statesChangeBoxControl.StateMachine.FindStateById("showBox").EnterAction as AbstractIntervalAction).Duration));
				}
			}

			return fsActions.Count > 0 ? new SequenceAction(fsActions) : new SequenceAction(new EmptyIntervalAction());
		}

		/// <summary>
		/// Only base-game spins are handled here; during free spins the amount comes from the
		/// ShortWinLinesEntered sequence.
		/// </summary>
		public override void OnShortWinLinesEntered(ISpinResponse current, ISpinResponse previous)
		{
			if (current.FreeSpinsInfo == null) {
				_totalWinController.ShowTotalWin(current.TotalWin, 600);
			}
		}

		/// <summary>
		/// Recovery resumes free spins, so FreeSpinsInfo and its TotalWin have to hold values here.
		/// </summary>
		public override void OnFreeSpinRecoveryEntered(ISpinResponse current, ISpinResponse previous)
		{
			_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
		}

		/// <summary>
		/// Queued total-win actions are stopped first, so the view then jumps straight to its final
		/// state.
		/// </summary>
		public override void OnAccelerateEntered(ISpinResponse current, ISpinResponse previous)
		{
			_totalWinController.StopActionsOnAccelerate();

			if (current.FreeSpinsInfo != null) {
				// The finishing free spin hides the view, and any other free spin shows the
				// running free-spin total.
				if (current.FreeSpinsInfo.Event == "finished") {
					_totalWinController.HideView();
				}
				else {
					_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
				}
			}
		}

		/// <summary>
		/// Win state is reset when the begin-free-spins popup closes, before the first free spin
		/// runs.
		/// </summary>
		public override void OnBeginFreeSpinsPopupExited(ISpinResponse current, ISpinResponse previous)
		{
			_totalWinController.ResetWinState();
		}

		/// <summary>
		/// The view is hidden after acceleration in the base game and on the spin that starts free
		/// spins.
		/// </summary>
		public override void OnWaitAccelerationCompleteExited(ISpinResponse current, ISpinResponse previous)
		{
			if (current.FreeSpinsInfo == null || current.FreeSpinsInfo.Event == "started") {
				_totalWinController.HideView();
			}
		}

		/// <summary>
		/// The free-spin total is chosen only when both special symbol groups and free-spin info
		/// are present; any other response shows its own TotalWin.
		/// </summary>
		public override void OnRegularSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			if (current.SpecialSymbolGroups != null && current.FreeSpinsInfo != null) {
				_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
			}
			else {
				_totalWinController.ShowTotalWin(current.TotalWin, 600);
			}
		}

		/// <summary>
		/// The "started" spin shows only its own win, while later events show the accumulated
		/// free-spin total.
		/// </summary>
		public override void OnBeginFreeSpinsEntered(ISpinResponse current, ISpinResponse previous)
		{
			if (current.FreeSpinsInfo != null && current.FreeSpinsInfo.Event != "started") {
				_totalWinController.ShowTotalWin(current.FreeSpinsInfo.TotalWin.Value, 600);
			}
			else {
				_totalWinController.ShowTotalWin(current.TotalWin, 600);
			}
		}
	}
}
