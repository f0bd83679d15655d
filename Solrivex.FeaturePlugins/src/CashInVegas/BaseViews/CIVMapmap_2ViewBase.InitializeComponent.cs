using System;

using MetroLog;

using Pulse;
using Pulse.Events;
using Pulse.Scene;

using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	/// <summary>
	/// Generated base class for CIVMapmap_2View.
	/// </summary>
	public partial class CIVMapmap_2ViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Resolves every named node once and fails fast: a missing node throws
		/// ViewVerificationException here, so every later method may use its field without a null
		/// check. Each lookup searches under the node found before it, so a renamed or moved parent
		/// breaks all of its children too. The Clicked handler is attached only at the end, after
		/// every lookup has passed, so a view that fails verification never reacts to taps.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_challengePositionStates = _root.BfSearch<Node>("challengePositionStates");
			if (_challengePositionStates == null) throw new ViewVerificationException("Can not find field _challengePositionStates"); 
			_chipHolder_16 = _challengePositionStates.BfSearch<Node>("chipHolder_16");
			if (_chipHolder_16 == null) throw new ViewVerificationException("Can not find field _chipHolder_16"); 
			_chipHolder_15 = _challengePositionStates.BfSearch<Node>("chipHolder_15");
			if (_chipHolder_15 == null) throw new ViewVerificationException("Can not find field _chipHolder_15"); 
			_chipHolder_14 = _challengePositionStates.BfSearch<Node>("chipHolder_14");
			if (_chipHolder_14 == null) throw new ViewVerificationException("Can not find field _chipHolder_14"); 
			_chipHolder_13 = _challengePositionStates.BfSearch<Node>("chipHolder_13");
			if (_chipHolder_13 == null) throw new ViewVerificationException("Can not find field _chipHolder_13"); 
			_chipHolder_12 = _challengePositionStates.BfSearch<Node>("chipHolder_12");
			if (_chipHolder_12 == null) throw new ViewVerificationException("Can not find field _chipHolder_12"); 
			_chipHolder_11 = _challengePositionStates.BfSearch<Node>("chipHolder_11");
			if (_chipHolder_11 == null) throw new ViewVerificationException("Can not find field _chipHolder_11"); 
			_chipHolder_10 = _challengePositionStates.BfSearch<Node>("chipHolder_10");
			if (_chipHolder_10 == null) throw new ViewVerificationException("Can not find field _chipHolder_10"); 
			_chipHolder_9 = _challengePositionStates.BfSearch<Node>("chipHolder_9");
			if (_chipHolder_9 == null) throw new ViewVerificationException("Can not find field _chipHolder_9"); 
			_chipHolder_8 = _challengePositionStates.BfSearch<Node>("chipHolder_8");
			if (_chipHolder_8 == null) throw new ViewVerificationException("Can not find field _chipHolder_8"); 
			_chipHolder_7 = _challengePositionStates.BfSearch<Node>("chipHolder_7");
			if (_chipHolder_7 == null) throw new ViewVerificationException("Can not find field _chipHolder_7"); 
			_chipHolder_6 = _challengePositionStates.BfSearch<Node>("chipHolder_6");
			if (_chipHolder_6 == null) throw new ViewVerificationException("Can not find field _chipHolder_6"); 
			_chipHolder_5 = _challengePositionStates.BfSearch<Node>("chipHolder_5");
			if (_chipHolder_5 == null) throw new ViewVerificationException("Can not find field _chipHolder_5"); 
			_chipHolder_4 = _challengePositionStates.BfSearch<Node>("chipHolder_4");
			if (_chipHolder_4 == null) throw new ViewVerificationException("Can not find field _chipHolder_4"); 
			_chipHolder_3 = _challengePositionStates.BfSearch<Node>("chipHolder_3");
			if (_chipHolder_3 == null) throw new ViewVerificationException("Can not find field _chipHolder_3"); 
			_chipHolder_2 = _challengePositionStates.BfSearch<Node>("chipHolder_2");
			if (_chipHolder_2 == null) throw new ViewVerificationException("Can not find field _chipHolder_2"); 
			_chipHolder_1 = _challengePositionStates.BfSearch<Node>("chipHolder_1");
			if (_chipHolder_1 == null) throw new ViewVerificationException("Can not find field _chipHolder_1"); 
			_challengeChipAnimStates = _challengePositionStates.BfSearch<ButtonNode>("challengeChipAnimStates");
			if (_challengeChipAnimStates == null) throw new ViewVerificationException("Can not find field _challengeChipAnimStates"); 
			_challengeTimerStates = _challengeChipAnimStates.BfSearch<Node>("challengeTimerStates");
			if (_challengeTimerStates == null) throw new ViewVerificationException("Can not find field _challengeTimerStates"); 
			_chipChallengeTimer = _challengeTimerStates.BfSearch<BitmapTextNode>("chipChallengeTimer");
			if (_chipChallengeTimer == null) throw new ViewVerificationException("Can not find field _chipChallengeTimer"); 
			_indicatorChallenge = _challengeChipAnimStates.BfSearch<Node>("indicatorChallenge");
			if (_indicatorChallenge == null) throw new ViewVerificationException("Can not find field _indicatorChallenge"); 
			_indicatorChallengevalue = _indicatorChallenge.BfSearch<BitmapTextNode>("value");
			if (_indicatorChallengevalue == null) throw new ViewVerificationException("Can not find field _indicatorChallengevalue"); 
			_chip_type = _challengeChipAnimStates.BfSearch<ColorCorrectionNode>("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type"); 
			_station_0 = _root.BfSearch<Node>("station_0");
			if (_station_0 == null) throw new ViewVerificationException("Can not find field _station_0"); 
			_station_0value = _station_0.BfSearch<BitmapTextNode>("value");
			if (_station_0value == null) throw new ViewVerificationException("Can not find field _station_0value"); 
			_station_1 = _root.BfSearch<Node>("station_1");
			if (_station_1 == null) throw new ViewVerificationException("Can not find field _station_1"); 
			_station_1value = _station_1.BfSearch<BitmapTextNode>("value");
			if (_station_1value == null) throw new ViewVerificationException("Can not find field _station_1value"); 
			_station_2 = _root.BfSearch<Node>("station_2");
			if (_station_2 == null) throw new ViewVerificationException("Can not find field _station_2"); 
			_station_2value = _station_2.BfSearch<BitmapTextNode>("value");
			if (_station_2value == null) throw new ViewVerificationException("Can not find field _station_2value"); 
			_station_3 = _root.BfSearch<Node>("station_3");
			if (_station_3 == null) throw new ViewVerificationException("Can not find field _station_3"); 
			_station_3value = _station_3.BfSearch<BitmapTextNode>("value");
			if (_station_3value == null) throw new ViewVerificationException("Can not find field _station_3value"); 
			_coin_12 = _root.BfSearch<Node>("coin_12");
			if (_coin_12 == null) throw new ViewVerificationException("Can not find field _coin_12"); 
			_coin_11 = _root.BfSearch<Node>("coin_11");
			if (_coin_11 == null) throw new ViewVerificationException("Can not find field _coin_11"); 
			_coin_10 = _root.BfSearch<Node>("coin_10");
			if (_coin_10 == null) throw new ViewVerificationException("Can not find field _coin_10"); 
			_coin_9 = _root.BfSearch<Node>("coin_9");
			if (_coin_9 == null) throw new ViewVerificationException("Can not find field _coin_9"); 
			_coin_8 = _root.BfSearch<Node>("coin_8");
			if (_coin_8 == null) throw new ViewVerificationException("Can not find field _coin_8"); 
			_coin_7 = _root.BfSearch<Node>("coin_7");
			if (_coin_7 == null) throw new ViewVerificationException("Can not find field _coin_7"); 
			_coin_6 = _root.BfSearch<Node>("coin_6");
			if (_coin_6 == null) throw new ViewVerificationException("Can not find field _coin_6"); 
			_coin_5 = _root.BfSearch<Node>("coin_5");
			if (_coin_5 == null) throw new ViewVerificationException("Can not find field _coin_5"); 
			_coin_4 = _root.BfSearch<Node>("coin_4");
			if (_coin_4 == null) throw new ViewVerificationException("Can not find field _coin_4"); 
			_coin_3 = _root.BfSearch<Node>("coin_3");
			if (_coin_3 == null) throw new ViewVerificationException("Can not find field _coin_3"); 
			_coin_2 = _root.BfSearch<Node>("coin_2");
			if (_coin_2 == null) throw new ViewVerificationException("Can not find field _coin_2"); 
			_coin_1 = _root.BfSearch<Node>("coin_1");
			if (_coin_1 == null) throw new ViewVerificationException("Can not find field _coin_1"); 
			_coin_0 = _root.BfSearch<Node>("coin_0");
			if (_coin_0 == null) throw new ViewVerificationException("Can not find field _coin_0"); 
			_progress_16 = _root.BfSearch<ProgressBarNode>("progress_16");
			if (_progress_16 == null) throw new ViewVerificationException("Can not find field _progress_16"); 
			_progress_16progressAnticipation = _progress_16.BfSearch<Node>("progressAnticipation");
			if (_progress_16progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_16progressAnticipation"); 
			_progress_15 = _root.BfSearch<ProgressBarNode>("progress_15");
			if (_progress_15 == null) throw new ViewVerificationException("Can not find field _progress_15"); 
			_progress_15progressAnticipation = _progress_15.BfSearch<Node>("progressAnticipation");
			if (_progress_15progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_15progressAnticipation"); 
			_progress_14 = _root.BfSearch<ProgressBarNode>("progress_14");
			if (_progress_14 == null) throw new ViewVerificationException("Can not find field _progress_14"); 
			_progress_14progressAnticipation = _progress_14.BfSearch<Node>("progressAnticipation");
			if (_progress_14progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_14progressAnticipation"); 
			_progress_13 = _root.BfSearch<ProgressBarNode>("progress_13");
			if (_progress_13 == null) throw new ViewVerificationException("Can not find field _progress_13"); 
			_progress_13progressAnticipation = _progress_13.BfSearch<Node>("progressAnticipation");
			if (_progress_13progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_13progressAnticipation"); 
			_progress_12 = _root.BfSearch<ProgressBarNode>("progress_12");
			if (_progress_12 == null) throw new ViewVerificationException("Can not find field _progress_12"); 
			_progress_12progressAnticipation = _progress_12.BfSearch<Node>("progressAnticipation");
			if (_progress_12progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_12progressAnticipation"); 
			_progress_11 = _root.BfSearch<ProgressBarNode>("progress_11");
			if (_progress_11 == null) throw new ViewVerificationException("Can not find field _progress_11"); 
			_progress_11progressAnticipation = _progress_11.BfSearch<Node>("progressAnticipation");
			if (_progress_11progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_11progressAnticipation"); 
			_progress_10 = _root.BfSearch<ProgressBarNode>("progress_10");
			if (_progress_10 == null) throw new ViewVerificationException("Can not find field _progress_10"); 
			_progress_10progressAnticipation = _progress_10.BfSearch<Node>("progressAnticipation");
			if (_progress_10progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_10progressAnticipation"); 
			_progress_9 = _root.BfSearch<ProgressBarNode>("progress_9");
			if (_progress_9 == null) throw new ViewVerificationException("Can not find field _progress_9"); 
			_progress_9progressAnticipation = _progress_9.BfSearch<Node>("progressAnticipation");
			if (_progress_9progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_9progressAnticipation"); 
			_progress_8 = _root.BfSearch<ProgressBarNode>("progress_8");
			if (_progress_8 == null) throw new ViewVerificationException("Can not find field _progress_8"); 
			_progress_8progressAnticipation = _progress_8.BfSearch<Node>("progressAnticipation");
			if (_progress_8progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_8progressAnticipation"); 
			_progress_7 = _root.BfSearch<ProgressBarNode>("progress_7");
			if (_progress_7 == null) throw new ViewVerificationException("Can not find field _progress_7"); 
			_progress_7progressAnticipation = _progress_7.BfSearch<Node>("progressAnticipation");
			if (_progress_7progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_7progressAnticipation"); 
			_progress_6 = _root.BfSearch<ProgressBarNode>("progress_6");
			if (_progress_6 == null) throw new ViewVerificationException("Can not find field _progress_6"); 
			_progress_6progressAnticipation = _progress_6.BfSearch<Node>("progressAnticipation");
			if (_progress_6progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_6progressAnticipation"); 
			_progress_5 = _root.BfSearch<ProgressBarNode>("progress_5");
			if (_progress_5 == null) throw new ViewVerificationException("Can not find field _progress_5"); 
			_progress_5progressAnticipation = _progress_5.BfSearch<Node>("progressAnticipation");
			if (_progress_5progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_5progressAnticipation"); 
			_progress_4 = _root.BfSearch<ProgressBarNode>("progress_4");
			if (_progress_4 == null) throw new ViewVerificationException("Can not find field _progress_4"); 
			_progress_4progressAnticipation = _progress_4.BfSearch<Node>("progressAnticipation");
			if (_progress_4progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_4progressAnticipation"); 
			_progress_3 = _root.BfSearch<ProgressBarNode>("progress_3");
			if (_progress_3 == null) throw new ViewVerificationException("Can not find field _progress_3"); 
			_progress_3progressAnticipation = _progress_3.BfSearch<Node>("progressAnticipation");
			if (_progress_3progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_3progressAnticipation"); 
			_progress_2 = _root.BfSearch<ProgressBarNode>("progress_2");
			if (_progress_2 == null) throw new ViewVerificationException("Can not find field _progress_2"); 
			_progress_2progressAnticipation = _progress_2.BfSearch<Node>("progressAnticipation");
			if (_progress_2progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_2progressAnticipation"); 
			_progress_1 = _root.BfSearch<ProgressBarNode>("progress_1");
			if (_progress_1 == null) throw new ViewVerificationException("Can not find field _progress_1"); 
			_progress_1progressAnticipation = _progress_1.BfSearch<Node>("progressAnticipation");
			if (_progress_1progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_1progressAnticipation"); 
			_progress_0 = _root.BfSearch<ProgressBarNode>("progress_0");
			if (_progress_0 == null) throw new ViewVerificationException("Can not find field _progress_0"); 
			_progress_0progressAnticipation = _progress_0.BfSearch<Node>("progressAnticipation");
			if (_progress_0progressAnticipation == null) throw new ViewVerificationException("Can not find field _progress_0progressAnticipation"); 
			_challengeChipAnimStates.Clicked += new Action(OnchallengeChipAnimStatesClicked);
		}
		/// <summary> Send challengePositionStates challenge_hide_13 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_hide_13()
		{
			Log.Info("Sending event challengePositionStates challenge_hide_13");
			// MarshalAsync only schedules the send on the game context and returns, so the state
			// change may not have happened when this method returns; callers needing the new state
			// at once should use the _Sync variant.
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13")));
		}

		/// <summary> Send challengePositionStates challenge_hide_13 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_hide_13_Sync(bool marshal = true)
		{
			// With marshal true, Marshal runs the send on the game context before returning. With
			// marshal false the event is sent on the calling thread, so pass false only when the
			// caller already runs in game context.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_13");
				// The blocking call waits for the game context, so calling it from a thread that
				// game context itself waits on can stall both.
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13")));
			}
			else
			{
				 // No log entry is written on this path, unlike the marshalled path, so direct
				 // sends do not show in the log.
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_13"));
			}
		}

		/// <summary> Send challengePositionStates challenge_hide_12 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_hide_12()
		{
			// Hide events are sent for positions 13, 12 and 11 only, while the map holds chip
			// holders 1 to 16; the event names must match the state machine on
			// challengePositionStates exactly, since they are plain strings.
			Log.Info("Sending event challengePositionStates challenge_hide_12");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12")));
		}

		/// <summary> Send challengePositionStates challenge_hide_12 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_hide_12_Sync(bool marshal = true)
		{
			// Same rule as the other _Sync methods: false skips marshalling and must be used only
			// from game context.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_12");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_12"));
			}
		}

		/// <summary> Send challengePositionStates challenge_hide_11 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_hide_11()
		{
			// Queued send; a later _Sync call for another position can reach the state machine
			// before this one, because this one only waits in the queue.
			Log.Info("Sending event challengePositionStates challenge_hide_11");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11")));
		}

		/// <summary> Send challengePositionStates challenge_hide_11 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_hide_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_hide_11");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_hide_11"));
			}
		}

		/// <summary> Send challengePositionStates challenge_static_16 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_static_16()
		{
			// Static events cover positions 10, 11 and 13 to 16 here; each event is its own
			// string, so a misspelt name gives no compile error.
			Log.Info("Sending event challengePositionStates challenge_static_16");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16")));
		}

		/// <summary> Send challengePositionStates challenge_static_16 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_static_16_Sync(bool marshal = true)
		{
			// Marshalled sends block until done; unmarshalled sends skip both the log entry and
			// the thread switch.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_16");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_16"));
			}
		}

		/// <summary> Send challengePositionStates challenge_static_15 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_static_15()
		{
			Log.Info("Sending event challengePositionStates challenge_static_15");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15")));
		}

		/// <summary> Send challengePositionStates challenge_static_15 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_static_15_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_15");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_15"));
			}
		}

		/// <summary> Send challengePositionStates challenge_static_14 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_static_14()
		{
			Log.Info("Sending event challengePositionStates challenge_static_14");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14")));
		}

		/// <summary> Send challengePositionStates challenge_static_14 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_static_14_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_14");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_14"));
			}
		}

		/// <summary> Send challengePositionStates challenge_static_13 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_static_13()
		{
			Log.Info("Sending event challengePositionStates challenge_static_13");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13")));
		}

		/// <summary> Send challengePositionStates challenge_static_13 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_static_13_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_13");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_13"));
			}
		}

		/// <summary> Send challengePositionStates challenge_show_14 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_show_14()
		{
			// Show events exist only for positions 14 and 15 in this class, and show_15 has only
			// the queued form.
			Log.Info("Sending event challengePositionStates challenge_show_14");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14")));
		}

		/// <summary> Send challengePositionStates challenge_show_14 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_show_14_Sync(bool marshal = true)
		{
			// Blocking send of show_14; the order against queued sends already waiting is not
			// kept, so do not mix the two forms when order matters.
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_show_14");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_14"));
			}
		}

		/// <summary> Send challengePositionStates challenge_static_11 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_static_11()
		{
			Log.Info("Sending event challengePositionStates challenge_static_11");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11")));
		}

		/// <summary> Send challengePositionStates challenge_static_11 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_static_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_11");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_11"));
			}
		}

		/// <summary> Send challengePositionStates challenge_static_10 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_static_10()
		{
			Log.Info("Sending event challengePositionStates challenge_static_10");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10")));
		}

		/// <summary> Send challengePositionStates challenge_static_10 synchronous</summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if 'marshall' argument is true.
		/// 
		/// WARNING! Use this method wisely because it may impact performance
		/// </remarks>
		public void challengePositionStates_challenge_static_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event challengePositionStates challenge_static_10");
				ContextMarshaller.Marshal(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10")));
			}
			else
			{
				 _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_static_10"));
			}
		}

		/// <summary> Send challengePositionStates challenge_show_15 </summary>
		/// <remarks>
		/// Sending an event must be done in game context. This method would ensure that 
		/// it will invoke the event sending on game context by using Marshall if necessary
		/// </remarks>
		public void challengePositionStates_challenge_show_15()
		{
			// Only a queued form exists for show_15, so callers cannot wait for this state change
			// to finish.
			Log.Info("Sending event challengePositionStates challenge_show_15");
			ContextMarshaller.MarshalAsync(Game, () => _challengePositionStates.StateMachine.SendEvent(new ParamEvent<string>("challenge_show_15")));
		}
	}
}
