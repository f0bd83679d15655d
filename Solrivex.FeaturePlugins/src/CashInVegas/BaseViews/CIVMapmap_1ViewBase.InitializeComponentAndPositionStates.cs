/*
 * Binds named nodes of a scene tree to fields and sends named events to the state machine of the
 * challengePositionStates node. InitializeComponent stores the root and looks up every required
 * node by name and type, searching under parents found earlier. It throws
 * ViewVerificationException at the first node it cannot find, and it ends by hooking the chip
 * button's Clicked event. Each event method sends one fixed string to the state machine of
 * _challengePositionStates, either through ContextMarshaller or directly. InitializeComponent must
 * run first, because the event methods dereference _challengePositionStates.
 */
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Network;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;
using Autofac;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public partial class CIVMapmap_1ViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Order matters because each child search runs on a field assigned just above it. For
		/// example, _chipChallengeTimer is searched under _challengeTimerStates, which is searched
		/// under _challengeChipAnimStates, so moving a parent lookup below its child would search
		/// on null. Several children share the names "value" and "progressAnticipation", so each is
		/// searched under its own station or progress node instead of _root. A failed lookup throws
		/// before Clicked is subscribed, so the handler is only attached once every node has been
		/// found. _challengeChipAnimStates is typed as a ButtonNode because that is where Clicked
		/// comes from.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_challengePositionStates = _root
				.BfSearch<Pulse.Scene.Node>("challengePositionStates");
			if (_challengePositionStates == null)
				throw new ViewVerificationException(
					"Can not find field _challengePositionStates");
			_chipHolder_16 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_16");
			if (_chipHolder_16 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_16");
			_chipHolder_15 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_15");
			if (_chipHolder_15 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_15");
			_chipHolder_14 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_14");
			if (_chipHolder_14 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_14");
			_chipHolder_13 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_13");
			if (_chipHolder_13 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_13");
			_chipHolder_12 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_12");
			if (_chipHolder_12 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_12");
			_chipHolder_11 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_11");
			if (_chipHolder_11 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_11");
			_chipHolder_10 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_10");
			if (_chipHolder_10 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_10");
			_chipHolder_9 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_9");
			if (_chipHolder_9 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_9");
			_chipHolder_8 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_8");
			if (_chipHolder_8 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_8");
			_chipHolder_7 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_7");
			if (_chipHolder_7 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_7");
			_chipHolder_6 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_6");
			if (_chipHolder_6 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_6");
			_chipHolder_5 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_5");
			if (_chipHolder_5 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_5");
			_chipHolder_4 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_4");
			if (_chipHolder_4 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_4");
			_chipHolder_3 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_3");
			if (_chipHolder_3 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_3");
			_chipHolder_2 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_2");
			if (_chipHolder_2 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_2");
			_chipHolder_1 = _challengePositionStates
				.BfSearch<Pulse.Scene.Node>("chipHolder_1");
			if (_chipHolder_1 == null)
				throw new ViewVerificationException(
					"Can not find field _chipHolder_1");
			_challengeChipAnimStates = _challengePositionStates
				.BfSearch<Pulse.Scene.ButtonNode>("challengeChipAnimStates");
			if (_challengeChipAnimStates == null)
				throw new ViewVerificationException(
					"Can not find field _challengeChipAnimStates");
			_challengeTimerStates = _challengeChipAnimStates
				.BfSearch<Pulse.Scene.Node>("challengeTimerStates");
			if (_challengeTimerStates == null)
				throw new ViewVerificationException(
					"Can not find field _challengeTimerStates");
			_chipChallengeTimer = _challengeTimerStates
				.BfSearch<Pulse.Scene.BitmapTextNode>("chipChallengeTimer");
			if (_chipChallengeTimer == null)
				throw new ViewVerificationException(
					"Can not find field _chipChallengeTimer");
			_indicatorChallenge = _challengeChipAnimStates
				.BfSearch<Pulse.Scene.Node>("indicatorChallenge");
			if (_indicatorChallenge == null)
				throw new ViewVerificationException(
					"Can not find field _indicatorChallenge");
			_indicatorChallengevalue = _indicatorChallenge
				.BfSearch<Pulse.Scene.BitmapTextNode>("value");
			if (_indicatorChallengevalue == null)
				throw new ViewVerificationException(
					"Can not find field _indicatorChallengevalue");
			_chip_type = _challengeChipAnimStates
				.BfSearch<Pulse.Scene.ColorCorrectionNode>("chip_type");
			if (_chip_type == null)
				throw new ViewVerificationException(
					"Can not find field _chip_type");
			_station_3 = _root
				.BfSearch<Pulse.Scene.Node>("station_3");
			if (_station_3 == null)
				throw new ViewVerificationException(
					"Can not find field _station_3");
			_station_3value = _station_3
				.BfSearch<
				    Pulse.Scene.BitmapTextNode
				>("value");
			if (_station_3value == null)
				throw new ViewVerificationException(
					"Can not find field _station_3value");
			_station_2 = _root
				.BfSearch<Pulse.Scene.Node>("station_2");
			if (_station_2 == null)
				throw new ViewVerificationException(
					"Can not find field _station_2");
			_station_2value = _station_2
				.BfSearch<
				    Pulse.Scene.BitmapTextNode
				>("value");
			if (_station_2value == null)
				throw new ViewVerificationException(
					"Can not find field _station_2value");
			_station_1 = _root
				.BfSearch<Pulse.Scene.Node>("station_1");
			if (_station_1 == null)
				throw new ViewVerificationException(
					"Can not find field _station_1");
			_station_1value = _station_1
				.BfSearch<
				    Pulse.Scene.BitmapTextNode
				>("value");
			if (_station_1value == null)
				throw new ViewVerificationException(
					"Can not find field _station_1value");
			_station_0 = _root
				.BfSearch<Pulse.Scene.Node>("station_0");
			if (_station_0 == null)
				throw new ViewVerificationException(
					"Can not find field _station_0");
			_station_0value = _station_0
				.BfSearch<
				    Pulse.Scene.BitmapTextNode
				>("value");
			if (_station_0value == null)
				throw new ViewVerificationException(
					"Can not find field _station_0value");
			_coin_12 = _root.BfSearch<Pulse.Scene.Node>("coin_12");
			if (_coin_12 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_12");
			_coin_11 = _root.BfSearch<Pulse.Scene.Node>("coin_11");
			if (_coin_11 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_11");
			_coin_10 = _root.BfSearch<Pulse.Scene.Node>("coin_10");
			if (_coin_10 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_10");
			_coin_9 = _root.BfSearch<Pulse.Scene.Node>("coin_9");
			if (_coin_9 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_9");
			_coin_8 = _root.BfSearch<Pulse.Scene.Node>("coin_8");
			if (_coin_8 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_8");
			_coin_7 = _root.BfSearch<Pulse.Scene.Node>("coin_7");
			if (_coin_7 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_7");
			_coin_6 = _root.BfSearch<Pulse.Scene.Node>("coin_6");
			if (_coin_6 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_6");
			_coin_5 = _root.BfSearch<Pulse.Scene.Node>("coin_5");
			if (_coin_5 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_5");
			_coin_4 = _root.BfSearch<Pulse.Scene.Node>("coin_4");
			if (_coin_4 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_4");
			_coin_3 = _root.BfSearch<Pulse.Scene.Node>("coin_3");
			if (_coin_3 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_3");
			_coin_2 = _root.BfSearch<Pulse.Scene.Node>("coin_2");
			if (_coin_2 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_2");
			_coin_1 = _root.BfSearch<Pulse.Scene.Node>("coin_1");
			if (_coin_1 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_1");
			_coin_0 = _root.BfSearch<Pulse.Scene.Node>("coin_0");
			if (_coin_0 == null)
				throw new ViewVerificationException(
					"Can not find field _coin_0");
			_progress_16 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_16");
			if (_progress_16 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_16");
			_progress_16progressAnticipation = _progress_16
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_16progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_16progressAnticipation");
			_progress_15 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_15");
			if (_progress_15 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_15");
			_progress_15progressAnticipation = _progress_15
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_15progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_15progressAnticipation");
			_progress_14 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_14");
			if (_progress_14 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_14");
			_progress_14progressAnticipation = _progress_14
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_14progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_14progressAnticipation");
			_progress_13 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_13");
			if (_progress_13 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_13");
			_progress_13progressAnticipation = _progress_13
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_13progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_13progressAnticipation");
			_progress_12 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_12");
			if (_progress_12 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_12");
			_progress_12progressAnticipation = _progress_12
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_12progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_12progressAnticipation");
			_progress_11 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_11");
			if (_progress_11 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_11");
			_progress_11progressAnticipation = _progress_11
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_11progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_11progressAnticipation");
			_progress_10 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_10");
			if (_progress_10 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_10");
			_progress_10progressAnticipation = _progress_10
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_10progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_10progressAnticipation");
			_progress_9 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_9");
			if (_progress_9 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_9");
			_progress_9progressAnticipation = _progress_9
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_9progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_9progressAnticipation");
			_progress_8 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_8");
			if (_progress_8 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_8");
			_progress_8progressAnticipation = _progress_8
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_8progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_8progressAnticipation");
			_progress_7 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_7");
			if (_progress_7 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_7");
			_progress_7progressAnticipation = _progress_7
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_7progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_7progressAnticipation");
			_progress_6 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_6");
			if (_progress_6 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_6");
			_progress_6progressAnticipation = _progress_6
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_6progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_6progressAnticipation");
			_progress_5 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_5");
			if (_progress_5 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_5");
			_progress_5progressAnticipation = _progress_5
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_5progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_5progressAnticipation");
			_progress_4 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_4");
			if (_progress_4 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_4");
			_progress_4progressAnticipation = _progress_4
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_4progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_4progressAnticipation");
			_progress_3 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_3");
			if (_progress_3 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_3");
			_progress_3progressAnticipation = _progress_3
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_3progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_3progressAnticipation");
			_progress_2 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_2");
			if (_progress_2 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_2");
			_progress_2progressAnticipation = _progress_2
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_2progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_2progressAnticipation");
			_progress_1 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_1");
			if (_progress_1 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_1");
			_progress_1progressAnticipation = _progress_1
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_1progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_1progressAnticipation");
			_progress_0 = _root
				.BfSearch<Pulse.Scene.ProgressBarNode>("progress_0");
			if (_progress_0 == null)
				throw new ViewVerificationException(
					"Can not find field _progress_0");
			_progress_0progressAnticipation = _progress_0
				.BfSearch<Pulse.Scene.Node>("progressAnticipation");
			if (_progress_0progressAnticipation == null)
				throw new ViewVerificationException(
					"Can not find field _progress_0progressAnticipation");
			_challengeChipAnimStates.Clicked += new Action(OnchallengeChipAnimStatesClicked);
		}


		/// <summary>
		/// Logs the event, then hands the send to ContextMarshaller.MarshalAsync with Game as the
		/// context. The _Sync variant below uses Marshal instead.
		/// </summary>
		public void challengePositionStates_challenge_hide_13() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_hide_13", null);
			// The lambda reads _challengePositionStates only when it runs, so it uses whatever
			// node the field holds at that moment.
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13")) );
		}


		/// <summary>
		/// With marshal left at its default of true, this logs and routes the send through
		/// ContextMarshaller.Marshal. Passing false sends straight from the calling code.
		/// </summary>
		public void challengePositionStates_challenge_hide_13_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_hide_13", null);
				// This uses Marshal here, where the method without _Sync uses MarshalAsync for the
				// same event.
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13")) );
			} else {
				// This path writes no log line, so the event does not appear in the log when
				// marshal is false.
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13"));
			}
		}

		/// <summary>
		/// Same pattern as challenge_hide_13, sending the "challenge_hide_12" event string.
		/// </summary>
		public void challengePositionStates_challenge_hide_12() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_hide_12", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12")) );
		}


		/// <summary>
		/// With marshal false, the caller is responsible for already being in the context that
		/// Marshal would otherwise provide.
		/// </summary>
		public void challengePositionStates_challenge_hide_12_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_hide_12", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12"));
			}
		}

		/// <summary>
		/// The event name is a plain string and must match exactly what the state machine defines,
		/// because nothing here checks it.
		/// </summary>
		public void challengePositionStates_challenge_hide_11() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_hide_11", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11")) );
		}


		public void challengePositionStates_challenge_hide_11_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_hide_11", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11"));
			}
		}

		/// <summary>
		/// The "static" events follow the same async pattern as the "hide" events and differ only
		/// in the string sent.
		/// </summary>
		public void challengePositionStates_challenge_static_16() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_16", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16")) );
		}


		/// <summary>
		/// Both branches build a new ParamEvent each time, so repeated calls send separate event
		/// objects.
		/// </summary>
		public void challengePositionStates_challenge_static_16_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_16", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16"));
			}
		}

		public void challengePositionStates_challenge_static_15() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_15", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15")) );
		}


		public void challengePositionStates_challenge_static_15_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_15", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15"));
			}
		}

		/// <summary>
		/// The number in the method name is carried only inside the event string, and this code
		/// never uses it as an index.
		/// </summary>
		public void challengePositionStates_challenge_static_14() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_14", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14")) );
		}


		public void challengePositionStates_challenge_static_14_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_14", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14"));
			}
		}

		/// <summary>
		/// Sends "challenge_static_13" asynchronously.
		/// </summary>
		public void challengePositionStates_challenge_static_13() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_13", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13")) );
		}


		public void challengePositionStates_challenge_static_13_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_13", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13"));
			}
		}

		/// <summary>
		/// Sends "challenge_show_14" asynchronously; the matching _Sync method follows.
		/// </summary>
		public void challengePositionStates_challenge_show_14() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_show_14", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14")) );
		}


		public void challengePositionStates_challenge_show_14_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_show_14", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14"));
			}
		}

		/// <summary>
		/// Sends "challenge_static_11" asynchronously.
		/// </summary>
		public void challengePositionStates_challenge_static_11() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_11", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11")) );
		}


		public void challengePositionStates_challenge_static_11_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_11", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11"));
			}
		}

		/// <summary>
		/// Sends "challenge_static_10" asynchronously.
		/// </summary>
		public void challengePositionStates_challenge_static_10() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_10", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10")) );
		}


		public void challengePositionStates_challenge_static_10_Sync(bool marshal = true) {
			if (marshal) {
				Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_static_10", null);
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10")) );
			} else {
				_challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10"));
			}
		}


		/// <summary>
		/// Logs, then queues "challenge_show_15" through MarshalAsync, the same way as the other
		/// asynchronous senders.
		/// </summary>
		public void challengePositionStates_challenge_show_15() {
			Log.Info("Sending event "+"challengePositionStates"+" "+"challenge_show_15", null);
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15")) );
		}
	}
}
