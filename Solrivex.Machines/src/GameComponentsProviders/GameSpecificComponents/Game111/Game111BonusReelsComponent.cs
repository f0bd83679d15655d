/*
 * Drives the bonus panels shown in each featureBonus_{reel} holder of the game node, working from
 * the response's ReelPrize special symbol groups. The constructor adds actions to four game state
 * machine states. Init loads the first panels once. Accelerate swaps in a RespinUp panel when a
 * free respin starts. WaitAccelerationComplete slides in the panels for the new response, and
 * EndFreeSpinsPopup resets the restart shine nodes. Each panel is a fresh feature.scene node, and
 * the one on show carries the Id currentPanel, which later steps look up by name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Solrivex.Common.Util;
using ReelEngine.NetAPI;
using ReelEngine.Actions.Infra;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using ReelEngine.GameStateMachine;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Events;
using Pulse.Scene;
using reelengine.pcl;



namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game111 {
	using ReelsEngine = global::ReelEngine.GameComponents.ReelsEngine;
	public class Game111BonusReelsComponent 
	{
		protected readonly ReelsEngine ReelEngine;
		protected readonly GameStateMachine<ISpinResponse> _gameStateMachine;
		protected readonly ServiceContainer _container;
		private  Node _gameNode;
		/// <summary>
		/// Set once LoadPanels has built panels. It stays false when the response has no ReelPrize
		/// group, so a later Init entry tries again.
		/// </summary>
		private bool _isLoaded;
		private ISlotContentManagerProvider _slotContentManagerProvider;



		public Game111BonusReelsComponent(ServiceContainer container) {
			_isLoaded = false;
			_container = container;
			var gameNode = container.GetService<ISlotGame>().GameNode;
			_gameStateMachine = container.GetService<IGameStateMachineProvider>().GameStateMachine;
			_slotContentManagerProvider = _container.GetService<ISlotContentManagerProvider>();
			ReelEngine = (ReelsEngine)container.GetService<reelengine.pcl.src.GameComponentsProviders.ISlotGameEngineProvider>().GameEngine;
			_gameNode = container.GetService<ISlotGame>().GameNode;

			// The builders are passed as delegates rather than called here, since each reads
			// CurrentResponse when it runs. Init and EndFreeSpinsPopup append their builder after
			// the existing action, while Accelerate and WaitAccelerationComplete put it first.
			_gameStateMachine.Init.EnterAction = new SequenceAction(_gameStateMachine.Init.EnterAction,
				new LazyAction(LoadPanels));

			_gameStateMachine.EndFreeSpinsPopup.EnterAction = new SequenceAction(_gameStateMachine.EndFreeSpinsPopup.EnterAction,
				new LazyAction(TurnOffPArticles));

			_gameStateMachine.Accelerate.EnterAction = new SequenceAction(
				new LazyAction(ChangePanelToRestart),
				_gameStateMachine.Accelerate.EnterAction);

			// A null existing action is replaced by a zero-length one, so the sequence always gets
			// two real members.
			_gameStateMachine.WaitAccelerationComplete.EnterAction = new SequenceAction(
				new LazyAction(() => ChangePanels()),
				_gameStateMachine.WaitAccelerationComplete.EnterAction ?? new EmptyIntervalAction(0));
		}

		


		/// <summary>
		/// Returns a zero-length action unless there is a ReelPrize group and the free spins are
		/// named freeRespin. Otherwise it sends default to every featureShine_restart node in the
		/// first ReelPrize group's current panel; the loop returns on its first pass.
		/// </summary>
		private AbstractAction TurnOffPArticles() {
			var response = _gameStateMachine.CurrentResponse;

			if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize") || response?.FreeSpinsInfo?.Name != "freeRespin")
				return new EmptyIntervalAction(0);

			var groups = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");
			foreach (var group in groups) {

				var l = new List<AbstractAction> {
							new FuncIntervalAction(() => {
								// The lookup happens when the action runs, so it finds whichever
								// node is named currentPanel at that moment.
								var children = _gameNode.FindById($"featureBonus_{group.SymbolId.GetValueOrDefault()}").FindById("currentPanel").FindAllById<Node>("featureShine_restart");
								foreach(var child in children)
								{
									child.StateMachine.SendEvent(new ParamEvent<string>("default"));
								}
							})
						};
				return new ParallelAction(l);
			}

			return new EmptyIntervalAction(0);
		}



		/// <summary>
		/// Plays anim2 on the restart shine nodes of the first ReelPrize group whose SubType is
		/// RespinUp. With no such group, or outside a freeRespin, it returns a zero-length action.
		/// </summary>
		public AbstractAction TurnOnParticles() {

			var response = _gameStateMachine.CurrentResponse;

			if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize") || response?.FreeSpinsInfo?.Name != "freeRespin")
				return new EmptyIntervalAction(0);



			var groups = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");
			foreach (var group in groups) {
				if (group.SubType == "RespinUp") {
					var l = new List<AbstractAction> {
							new FuncIntervalAction(() => {
								var children = _gameNode.FindById($"featureBonus_{group.SymbolId.GetValueOrDefault()}").FindById("currentPanel").FindAllById<Node>("featureShine_restart");
								foreach(var child in children)
								{
									child.StateMachine.SendEvent(new ParamEvent<string>("anim2"));
								}
							})
						};
					return new ParallelAction(l);

				}
			}

			return new EmptyIntervalAction(0);

		}

		/// <summary>
		/// Runs before the Accelerate state's own action. Beyond the ReelPrize and freeRespin
		/// checks, it acts only when the free spins event is started and at least one HoldPositions
		/// group exists. It then slides a RespinUp panel into the first RespinUp group's reel, and
		/// since the value is 0, Format makes its text "0".
		/// </summary>
		public AbstractAction ChangePanelToRestart() {
			var response = _gameStateMachine.CurrentResponse;

			if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize") ||
			    response?.FreeSpinsInfo?.Name != "freeRespin")
				return new EmptyIntervalAction(0);

			var heldPositionsGroups = _gameStateMachine.CurrentResponse.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions");
			var reelPrizesGroups = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");
			var reelPrizeWinGroups = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrizeWin");

			if (response?.FreeSpinsInfo.Event == "started" && heldPositionsGroups != null && heldPositionsGroups.Any())
				foreach (var group in reelPrizesGroups) {
					if (group.SubType == "RespinUp") {
						var list = new List<AbstractAction>();
						list.Add(ChangePanel(
							group.SymbolId.GetValueOrDefault(),
							0,
							0,
							"RespinUp"));
						 
						return new ParallelAction(list);
					}
				}

			return new EmptyIntervalAction(0);
		}



		/// <summary>
		/// Builds one hidden feature.scene panel per ReelPrize group at call time, already named
		/// currentPanel and centred on its holder. Adding the panel to the holder waits until the
		/// returned sequence runs. The leading zero-length action keeps the sequence non-empty.
		/// </summary>
		private AbstractAction LoadPanels() {

			if (_isLoaded) return new EmptyIntervalAction(0);
			var list = new List<AbstractAction>();
			list.Add(new EmptyIntervalAction(0));

			var response = _gameStateMachine.CurrentResponse;
			if (response.SpecialSymbolGroups == null || !response.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize"))
				return new EmptyIntervalAction(0);


			var groups = response.SpecialSymbolGroups.Where(g => g.Type == "ReelPrize");
			foreach (var group in groups) {

				var reel = group.SymbolId.GetValueOrDefault();
				var holder = _gameNode.FindById($"featureBonus_{reel}");
				var feature = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
				feature.Initialize();

				feature.Id = "currentPanel";
				feature.Visible = false;
				// Credits panels take their variant from the last Positions entry, so a last
				// position of 2 sends Credits_2. RespinUp shows as RespinUp only during a
				// freeRespin and as Respin otherwise.
				if (group.SubType == "Credits")
					feature.StateMachine.SendEvent(new ParamEvent<string>($"{group.SubType}_{group.Positions.Last().GetValueOrDefault()}"));
				else if (group.SubType == "RespinUp") {
					if (response?.FreeSpinsInfo?.Name == "freeRespin")
						feature.StateMachine.SendEvent(new ParamEvent<string>("RespinUp"));
					else
						feature.StateMachine.SendEvent(new ParamEvent<string>("Respin"));
				}
				else
					feature.StateMachine.SendEvent(new ParamEvent<string>($"{group.SubType}"));


				var texts = feature.FindAllById<BitmapTextNode>("featureBonusText");
				foreach (var text in texts) {
					if (group.SubType == "Credits") {
						// Credits text is the shortened amount: 2000 becomes "2.0 K" in Format,
						// and removing ".0 " leaves "2K". FS uses the coin formatter, and other
						// subtypes keep the scene's own text.
						var formatted = Format(group.TotalJackPotWin.GetValueOrDefault(), 3);
						var shortText = formatted.Replace(".0 ", "");
						shortText = shortText.Replace(".00 ", "");
						shortText = shortText.Replace(".000 ", "");
						shortText = shortText.Replace(". ", "");
						text.Text = shortText;
					}
					if (group.SubType == "FS")
						text.Text = NumberFormatter.FormatLongCoins(group.TotalJackPotWin.GetValueOrDefault());

				}

				feature.TransformModel.Position = holder.FindById("featureBonusCenter").TransformModel.Position;

				list.Add(new FuncIntervalAction(() => {
					holder.AddChild(feature);
					feature.Visible = true;

				}));

			}

			_isLoaded = true;
			return new SequenceAction(list);

		}



		/// <summary>
		/// Builds the panel swaps run on entering WaitAccelerationComplete, with all ReelPrize
		/// groups handled in parallel.
		/// </summary>
		private AbstractAction ChangePanels() {

			var list = new List<AbstractAction>();
			list.Add(new EmptyIntervalAction(0));

			var currentResponse = _gameStateMachine.CurrentResponse;
			var previousResponse = _gameStateMachine.PreviousResponse;

			var heldPositionsPrevious = previousResponse.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions");
			var heldPositionsNext = currentResponse.SpecialSymbolGroups?.Where(g => g.Type == "HoldPositions");

			// Goes on only when there is a ReelPrize group and the event is not groupSwitched. It
			// also needs one of these: the spin is not a freeRespin; it is a freeRespin that just
			// started with HoldPositions groups; or the previous response started it with no
			// HoldPositions group. Every other case gets a zero-length action.
			if (currentResponse.SpecialSymbolGroups == null || !currentResponse.SpecialSymbolGroups.Any(g => g.Type == "ReelPrize")
				|| !((currentResponse?.FreeSpinsInfo?.Name != "freeRespin")
				|| (currentResponse?.FreeSpinsInfo?.Name == "freeRespin" && (currentResponse?.FreeSpinsInfo?.Event == "started" && (heldPositionsNext != null && heldPositionsNext.Any()))
						|| (currentResponse?.FreeSpinsInfo?.Name == "freeRespin" && (previousResponse?.FreeSpinsInfo?.Event == "started" && (heldPositionsPrevious == null || !heldPositionsPrevious.Any())))))
				|| currentResponse?.FreeSpinsInfo?.Event == "groupSwitched")
				return new EmptyIntervalAction(0);
			var groups = currentResponse.SpecialSymbolGroups?.Where(g => g.Type == "ReelPrize");
			if (groups != null && groups.Any()) {
				foreach (var group in groups) {

					if (group.SubType == "Credits") {
						// A Credits group whose first PositionsWin is 0 goes straight to its final
						// panel, using the last Positions entry as colour and the last
						// PositionsWin as the shown value.
						if (group.PositionsWin.First() == 0) {
							list.Add(ChangePanel(group.SymbolId.GetValueOrDefault(), group.Positions.Last().GetValueOrDefault(), group.PositionsWin.Last().GetValueOrDefault(), group.SubType));
						}
						else {
							// Otherwise two panels are shown in turn, built from the first entries
							// and then the last, one second apart. The shine then plays anim2 for
							// half a second before going back to default.
							var sequence = new List<AbstractAction>();

							sequence.Add(ChangePanel(
								group.SymbolId.GetValueOrDefault(),
								group.Positions.First().GetValueOrDefault(),
								group.PositionsWin.First().GetValueOrDefault(),
								group.SubType));


							sequence.Add(new EmptyIntervalAction(1000));
							sequence.Add(ChangePanel(group.SymbolId.GetValueOrDefault(), group.Positions.Last().GetValueOrDefault(), group.PositionsWin.Last().GetValueOrDefault(), group.SubType));


							sequence.Add(new FuncIntervalAction(() => {
								// These lookups run after the second ChangePanel has renamed its
								// panel to currentPanel, so they reach the final panel.
								var children = _gameNode.FindById($"featureBonus_{group.SymbolId.GetValueOrDefault()}").FindById("currentPanel").FindAllById<Node>("featureShine");
								foreach (var child in children) {
									child.StateMachine.SendEvent(new ParamEvent<string>("anim2"));
								}
							}));
							sequence.Add(new EmptyIntervalAction(500));
							sequence.Add(new FuncIntervalAction(() => {
								var children = _gameNode.FindById($"featureBonus_{group.SymbolId.GetValueOrDefault()}").FindById("currentPanel").FindAllById<Node>("featureShine");
								foreach (var child in children) {
									child.StateMachine.SendEvent(new ParamEvent<string>("default"));
								}
							}));

							list.Add(new SequenceAction(sequence));
						}
					}
					else {
						if (group.SubType == "RespinUpgraded") {
							var list2 = new List<AbstractAction>();
							list2.Add(ChangePanel(
										  group.SymbolId.GetValueOrDefault(),
										  0,
										  0,
										  group.SubType));

							list.Add(new SequenceAction(list2));
						}
						else {


							// RespinUp groups use the Respin variant here. RespinUpgraded shows
							// value 0, and other subtypes show TotalJackPotWin.
							if (group.SubType == "RespinUp")
								list.Add(ChangePanel(
									group.SymbolId.GetValueOrDefault(),
									0,
									group.TotalJackPotWin.GetValueOrDefault(),
									"Respin"));
							else
								list.Add(ChangePanel(
											  group.SymbolId.GetValueOrDefault(),
											  0,
											  group.TotalJackPotWin.GetValueOrDefault(),
											  group.SubType));


						}

					}

				}
			}

			// Keeps the parallel action at least 300 ms long, the slide length used by
			// ChangePanel.
			list.Add(new EmptyIntervalAction(300));

			return new ParallelAction(list);
		}


		/// <summary>
		/// Returns a sequence that slides a new panel from featureBonusTop to featureBonusCenter
		/// while the panel named currentPanel slides to featureBonusBottom, both over 300 ms. It
		/// then removes the old panel and gives its Id to the new one. The color argument only
		/// picks the Credits_{color} variant.
		/// </summary>
		private AbstractAction ChangePanel(int reel, int color, double value, string subType) {
			var list = new List<AbstractAction>();
			var holder = _gameNode.FindById($"featureBonus_{reel}");
			var top = holder.FindById("featureBonusTop");
			var center = holder.FindById("featureBonusCenter");
			var bottom = holder.FindById("featureBonusBottom");
			var currentPanel = holder.FindById("currentPanel");

			var feature = _slotContentManagerProvider.GetSlotContentManager().Load<Node>("feature.scene");
			feature.Initialize();
			feature.Visible = false;

			if (subType == "Credits") {
				feature.StateMachine.SendEvent(new ParamEvent<string>($"{subType}_{color}"));
			}
			else {
				feature.StateMachine.SendEvent(new ParamEvent<string>($"{subType}"));
			}

			var texts = feature.FindAllById<BitmapTextNode>("featureBonusText");
			foreach (var text in texts) {
				var formatted = Format(value, 3);
				var shortText = formatted.Replace(".0 ", "");
				shortText = shortText.Replace(".00 ", "");
				shortText = shortText.Replace(".000 ", "");
				shortText = shortText.Replace(". ", "");
				text.Text = shortText;
			}

			feature.TransformModel.Position = top.TransformModel.Position;

			list.Add(new FuncIntervalAction(() => {
				holder.AddChild(feature);
				feature.Visible = true;
			}));

			// Start positions are read when the action is built, but the old panel's setter looks
			// up currentPanel on every step. So in the two-step Credits sequence, the second slide
			// moves the panel added by the first. With no current panel, only the new one moves.
			list.Add(new ParallelAction(
				currentPanel == null ? new EmptyIntervalAction(0) : new InterpolateIntervalAction<Vector2D>().WithParameters(
					300,
					currentPanel.TransformModel.Position,
					bottom.TransformModel.Position,
					Vector2D.LinearInterpolation,
					d => { holder.FindById("currentPanel").TransformModel.Position = d; }),
				new InterpolateIntervalAction<Vector2D>().WithParameters(
					300,
					feature.TransformModel.Position,
					center.TransformModel.Position,
					Vector2D.LinearInterpolation,
					d => { feature.TransformModel.Position = d; })));

			// Renaming only after the removal keeps the new panel from sharing the Id currentPanel
			// with the old one while that one is looked up and removed.
			list.Add(new FuncIntervalAction(() => {

				holder.RemoveChild(holder.FindById("currentPanel"));
				feature.Id = "currentPanel";

			}));


			return new SequenceAction(list);
		}

		/// <summary>
		/// Shortens an amount to about digits leading digits plus a suffix character from array,
		/// picked by k, the count of thousand groups dropped. Values below 10^digits come back as
		/// their whole digits with no suffix, so 500 gives "500".
		/// </summary>
		private string Format(double value, int digits) {
			var isK = true;
			var thousands = true;
			var initValue = value;
			var array = "0KMBtqQsSondUDTACEFONvc";

			var k = 0;

			if (value < Math.Pow(10, digits)) {
				isK = false;

				thousands = false;

				digits = ((int)value).ToString().ToCharArray().Count();
			}
			// value ends below 1000 after k divisions, while initValue is cut by tens to at most
			// 10^digits to supply the shown digits. For example, 1500 gives value 1.5, k 1 and
			// initValue 150.
			while (value >= 1000) {
				value = value / 1000;
				k++;
			}


			while (initValue > Math.Pow(10, digits)) {
				initValue = initValue / 10;
			}

			int thousandsCount;


			var text = initValue.ToString().Substring(0, digits);

			value = Math.Floor(value);
			var digitsCount = value.ToString().ToCharArray().Count();

			// digits minus digitsCount is how many shown digits follow the leading group. When it
			// is not a multiple of three, the last separator becomes a decimal point. For 1500,
			// (3-1)%3 is 2, thousandsCount is 1 and k stays 1; 150 becomes 1.50, the trailing zero
			// is dropped, and "1.5 K" is returned.
			if ((digits - digitsCount) % 3 != 0) {
				thousandsCount = ((digits - digitsCount) / 3) + 1;
				k = k - thousandsCount + 1;
			}
			else {
				isK = false;
				thousandsCount = (digits - digitsCount) / 3;
				k = k - thousandsCount;
			}

			for (var i = 0; i < thousandsCount; i++) {
				// Each earlier insert lengthens the text by one character, hence the step of 4 per
				// separator.
				var position = 4 * i + digitsCount;
				if (i == thousandsCount - 1 & isK) {
					text = text.Insert(position, ".");
					if (text.ToCharArray().Last() == '0') {
						text = text + " ";
						text = text.Replace("0 ", "");

					}
				}
				else {
					text = text.Insert(position, ",");
				}

			}

			if (thousands) {
				return text + " " + array[k];
			}
			else {
				return text;
			}
		}

	}
}
