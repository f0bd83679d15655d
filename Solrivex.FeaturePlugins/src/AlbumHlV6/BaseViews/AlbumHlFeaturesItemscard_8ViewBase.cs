/*
 * Wraps a Pulse scene subtree as a card view whose parts are driven by named state-machine events.
 * The constructor adds the passed root as a child of this node, takes its bounding rectangle, and
 * looks up five named nodes once: Modes under the root, then rareType, badgeNew, cardNames and
 * cardImg under Modes, throwing ViewVerificationException when one is missing. Every public method
 * after that sends one fixed string, wrapped in a ParamEvent<string>, to the StateMachine of one
 * of those nodes. Each event comes as a pair: a plain method that always goes through
 * ContextMarshaller.MarshalAsync, and a _Sync method that uses ContextMarshaller.Marshal or, when
 * marshal is false, calls SendEvent directly on the caller's thread.
 */
using Solrivex.Common.View;
using pulse = Pulse.Scene;
using ISEvent = Pulse.Events.Event;
using MetroLog;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	/// <summary>
	/// Derived classes reach the looked-up nodes through the protected fields or the read-only
	/// properties; apart from the static logger the class holds no other state.
	/// </summary>
	public class AlbumHlFeaturesItemscard_8ViewBase : pulse.Node
	{
		/// <summary>
		/// One logger shared by every instance; its name is a string literal, so instances of
		/// derived classes also log under this class's name.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_8ViewBase");

		/// <summary>
		/// Set from the constructor argument and not null-checked here, but a null root already
		/// fails earlier, when the base constructor call reads root.Game.
		/// </summary>
		protected pulse.Node _root;
		/// <summary>
		/// Found by name under _root; the four fields below are searched under this node, so they
		/// must sit beneath Modes, not merely somewhere under the root.
		/// </summary>
		protected pulse.Node _modes;
		/// <summary>
		/// Each of these four nodes takes events on its own StateMachine: rareType has five event
		/// pairs below, badgeNew three, and cardNames and cardImg twelve each.
		/// </summary>
		protected pulse.Node _rareType;
		protected pulse.Node _badgeNew;
		protected pulse.Node _cardNames;
		protected pulse.Node _cardImg;

		/// <summary>
		/// SceneRoot exposes _root under a different name; the other properties mirror their fields
		/// one to one and return whatever the field holds at call time, so a derived class
		/// reassigning a field changes what callers see.
		/// </summary>
		public pulse.Node SceneRoot => _root;
		public pulse.Node Modes => _modes;
		public pulse.Node RareType => _rareType;
		public pulse.Node BadgeNew => _badgeNew;
		public pulse.Node CardNames => _cardNames;
		public pulse.Node CardImg => _cardImg;

		/// <summary>
		/// root must be non-null, because root.Game and root.ContentManager are read for the base
		/// constructor before the body runs. root is added as a child before the lookups, and
		/// InitializeComponent runs last, so a missing node makes the exception leave the
		/// constructor and no instance is returned.
		/// </summary>
		public AlbumHlFeaturesItemscard_8ViewBase(pulse.Node root)
		: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Uses the root's bounding rectangle so this wrapper reports the same bounds as the
			// scene it holds.
			this.BoundingRect = root.BoundingRect;
			this.AddChild(root);
			InitializeComponent(root);
		}

		/// <summary>
		/// Only traces and defers to the base hook; an override in a derived class should still
		/// call base to keep this path.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}

		/// <summary>
		/// Traces, then calls base; no field is cleared here, so the node references stay set after
		/// deinitialization.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}

		/// <summary>
		/// Resolves the fields in a fixed order and stops at the first missing node, so the message
		/// names only that field. Example: if cardNames is absent, _modes, _rareType and _badgeNew
		/// are already set when the throw happens and _cardImg stays null.
		/// </summary>
		void InitializeComponent(pulse.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<pulse.Node>("Modes");
			if (_modes == null)
			throw new ViewVerificationException("Can not find field _modes");
			_rareType = _modes.BfSearch<pulse.Node>("rareType");
			if (_rareType == null)
			throw new ViewVerificationException("Can not find field _rareType");
			_badgeNew = _modes.BfSearch<pulse.Node>("badgeNew");
			if (_badgeNew == null)
			throw new ViewVerificationException("Can not find field _badgeNew");
			_cardNames = _modes.BfSearch<pulse.Node>("cardNames");
			if (_cardNames == null)
			throw new ViewVerificationException("Can not find field _cardNames");
			_cardImg = _modes.BfSearch<pulse.Node>("cardImg");
			if (_cardImg == null)
			throw new ViewVerificationException("Can not find field _cardImg");
		}

		/// <summary>
		/// Sends "dis" to the Modes state machine. The ParamEvent is built inside the lambda, so it
		/// is created when the marshalled action runs, while the Info log line is written right
		/// away.
		/// </summary>
		public void Modes_dis()
		{
			Log.Info("Sending event Modes dis");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); });
		}

		/// <summary>
		/// With the default marshal true this logs and hands the same send to
		/// ContextMarshaller.Marshal instead of MarshalAsync; with false it calls SendEvent on the
		/// current thread and writes no log entry.
		/// </summary>
		public void Modes_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes dis");
				Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis")); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Counterpart of Modes_dis that sends "active" to the same Modes state machine.
		/// </summary>
		public void Modes_active()
		{
			Log.Info("Sending event Modes active");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")); });
		}

		/// <summary>
		/// Sync form of "active"; marshal false skips both the marshaller and the Info log.
		/// </summary>
		public void Modes_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes active");
				Pulse.ContextMarshaller.Marshal(Game, () => { _modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active")); });
			}
			else
			{
				_modes.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
			}
		}
		/// <summary>
		/// Sends "type_3" to rareType through MarshalAsync; rareType has five such events here,
		/// type_0 through type_4, each with its own pair of methods.
		/// </summary>
		public void rareType_type_3()
		{
			Log.Info("Sending event rareType type_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3")); });
		}

		/// <summary>
		/// Sync form of type_3; passing false sends on the caller's thread and logs nothing.
		/// </summary>
		public void rareType_type_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_3");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3")); });
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_3"));
			}
		}
		/// <summary>
		/// Sends "type_2" to rareType through MarshalAsync.
		/// </summary>
		public void rareType_type_2()
		{
			Log.Info("Sending event rareType type_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2")); });
		}

		/// <summary>
		/// Sync form of type_2; marshal chooses between ContextMarshaller.Marshal and a direct
		/// SendEvent.
		/// </summary>
		public void rareType_type_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_2");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2")); });
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_2"));
			}
		}
		/// <summary>
		/// Sends "type_1" to rareType through MarshalAsync.
		/// </summary>
		public void rareType_type_1()
		{
			Log.Info("Sending event rareType type_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1")); });
		}

		/// <summary>
		/// Sync form of type_1; the Info log is written only on the marshalled branch.
		/// </summary>
		public void rareType_type_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1")); });
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_1"));
			}
		}
		/// <summary>
		/// Sends "type_4", the highest-numbered rareType event, through MarshalAsync.
		/// </summary>
		public void rareType_type_4()
		{
			Log.Info("Sending event rareType type_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4")); });
		}

		/// <summary>
		/// Sync form of type_4, with the same two branches as the other _Sync methods.
		/// </summary>
		public void rareType_type_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4")); });
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_4"));
			}
		}
		/// <summary>
		/// Sends "type_0", the lowest-numbered rareType event, through MarshalAsync.
		/// </summary>
		public void rareType_type_0()
		{
			Log.Info("Sending event rareType type_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0")); });
		}

		/// <summary>
		/// Sync form of type_0.
		/// </summary>
		public void rareType_type_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_0");
				Pulse.ContextMarshaller.Marshal(Game, () => { _rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0")); });
			}
			else
			{
				_rareType.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("type_0"));
			}
		}
		/// <summary>
		/// Sends "show_static" to badgeNew through MarshalAsync; badgeNew has three events here:
		/// show_static, show and hide.
		/// </summary>
		public void badgeNew_show_static()
		{
			Log.Info("Sending event badgeNew show_static");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")); });
		}

		/// <summary>
		/// Sync form of show_static; with marshal false, SendEvent is called before this method
		/// returns.
		/// </summary>
		public void badgeNew_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event badgeNew show_static");
				Pulse.ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")); });
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static"));
			}
		}
		/// <summary>
		/// Sends "show" to badgeNew through MarshalAsync; it is a different string from
		/// "show_static", so the state machine receives it as a separate event.
		/// </summary>
		public void badgeNew_show()
		{
			Log.Info("Sending event badgeNew show");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); });
		}

		/// <summary>
		/// Sync form of show.
		/// </summary>
		public void badgeNew_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event badgeNew show");
				Pulse.ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")); });
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Sends "hide" to badgeNew through MarshalAsync.
		/// </summary>
		public void badgeNew_hide()
		{
			Log.Info("Sending event badgeNew hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); });
		}

		/// <summary>
		/// Sync form of hide.
		/// </summary>
		public void badgeNew_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event badgeNew hide");
				Pulse.ContextMarshaller.Marshal(Game, () => { _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")); });
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// Sends "card_name_8" to cardNames through MarshalAsync; cardNames has twelve events,
		/// card_name_0 through card_name_11, and each method's suffix equals its event string.
		/// </summary>
		public void cardNames_card_name_8()
		{
			Log.Info("Sending event cardNames card_name_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8")); });
		}

		/// <summary>
		/// Sync form of card_name_8.
		/// </summary>
		public void cardNames_card_name_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_8");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_8"));
			}
		}
		/// <summary>
		/// Sends "card_name_9" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_9()
		{
			Log.Info("Sending event cardNames card_name_9");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9")); });
		}

		/// <summary>
		/// Sync form of card_name_9.
		/// </summary>
		public void cardNames_card_name_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_9");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_9"));
			}
		}
		/// <summary>
		/// Sends "card_name_6" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_6()
		{
			Log.Info("Sending event cardNames card_name_6");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6")); });
		}

		/// <summary>
		/// Sync form of card_name_6.
		/// </summary>
		public void cardNames_card_name_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_6");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_6"));
			}
		}
		/// <summary>
		/// Sends "card_name_7" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_7()
		{
			Log.Info("Sending event cardNames card_name_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7")); });
		}

		/// <summary>
		/// Sync form of card_name_7.
		/// </summary>
		public void cardNames_card_name_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_7");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_7"));
			}
		}
		/// <summary>
		/// Sends "card_name_4" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_4()
		{
			Log.Info("Sending event cardNames card_name_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4")); });
		}

		/// <summary>
		/// Sync form of card_name_4.
		/// </summary>
		public void cardNames_card_name_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_4"));
			}
		}
		/// <summary>
		/// Sends "card_name_5" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_5()
		{
			Log.Info("Sending event cardNames card_name_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5")); });
		}

		/// <summary>
		/// Sync form of card_name_5.
		/// </summary>
		public void cardNames_card_name_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_5");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_5"));
			}
		}
		/// <summary>
		/// Sends "card_name_2" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_2()
		{
			Log.Info("Sending event cardNames card_name_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2")); });
		}

		/// <summary>
		/// Sync form of card_name_2.
		/// </summary>
		public void cardNames_card_name_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_2");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_2"));
			}
		}
		/// <summary>
		/// Sends "card_name_3" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_3()
		{
			Log.Info("Sending event cardNames card_name_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3")); });
		}

		/// <summary>
		/// Sync form of card_name_3.
		/// </summary>
		public void cardNames_card_name_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_3");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_3"));
			}
		}
		/// <summary>
		/// Sends "card_name_1" to cardNames through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_1()
		{
			Log.Info("Sending event cardNames card_name_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1")); });
		}

		/// <summary>
		/// Sync form of card_name_1.
		/// </summary>
		public void cardNames_card_name_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_1"));
			}
		}
		/// <summary>
		/// Sends "card_name_10" to cardNames through MarshalAsync; the event is the full string,
		/// not the number 10.
		/// </summary>
		public void cardNames_card_name_10()
		{
			Log.Info("Sending event cardNames card_name_10");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10")); });
		}

		/// <summary>
		/// Sync form of card_name_10.
		/// </summary>
		public void cardNames_card_name_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_10");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_10"));
			}
		}
		/// <summary>
		/// Sends "card_name_11", the highest-numbered cardNames event, through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_11()
		{
			Log.Info("Sending event cardNames card_name_11");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11")); });
		}

		/// <summary>
		/// Sync form of card_name_11.
		/// </summary>
		public void cardNames_card_name_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_11");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_11"));
			}
		}
		/// <summary>
		/// Sends "card_name_0", the lowest-numbered cardNames event, through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_0()
		{
			Log.Info("Sending event cardNames card_name_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0")); });
		}

		/// <summary>
		/// Sync form of card_name_0.
		/// </summary>
		public void cardNames_card_name_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_0");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0")); });
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_name_0"));
			}
		}
		/// <summary>
		/// Sends "card_5" to cardImg through MarshalAsync; cardImg has twelve events, card_0
		/// through card_11, and is a separate node from cardNames, so setting both takes one call
		/// on each, for example cardImg_card_5 and cardNames_card_name_5.
		/// </summary>
		public void cardImg_card_5()
		{
			Log.Info("Sending event cardImg card_5");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5")); });
		}

		/// <summary>
		/// Sync form of card_5.
		/// </summary>
		public void cardImg_card_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_5");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_5"));
			}
		}
		/// <summary>
		/// Sends "card_4" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_4()
		{
			Log.Info("Sending event cardImg card_4");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4")); });
		}

		/// <summary>
		/// Sync form of card_4.
		/// </summary>
		public void cardImg_card_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_4");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_4"));
			}
		}
		/// <summary>
		/// Sends "card_7" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_7()
		{
			Log.Info("Sending event cardImg card_7");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7")); });
		}

		/// <summary>
		/// Sync form of card_7.
		/// </summary>
		public void cardImg_card_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_7");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_7"));
			}
		}
		/// <summary>
		/// Sends "card_6" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_6()
		{
			Log.Info("Sending event cardImg card_6");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6")); });
		}

		/// <summary>
		/// Sync form of card_6.
		/// </summary>
		public void cardImg_card_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_6");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_6"));
			}
		}
		/// <summary>
		/// Sends "card_1" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_1()
		{
			Log.Info("Sending event cardImg card_1");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1")); });
		}

		/// <summary>
		/// Sync form of card_1.
		/// </summary>
		public void cardImg_card_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_1");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_1"));
			}
		}
		/// <summary>
		/// Sends "card_3" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_3()
		{
			Log.Info("Sending event cardImg card_3");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3")); });
		}

		/// <summary>
		/// Sync form of card_3.
		/// </summary>
		public void cardImg_card_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_3");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_3"));
			}
		}
		/// <summary>
		/// Sends "card_2" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_2()
		{
			Log.Info("Sending event cardImg card_2");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2")); });
		}

		/// <summary>
		/// Sync form of card_2.
		/// </summary>
		public void cardImg_card_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_2");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_2"));
			}
		}
		/// <summary>
		/// Sends "card_9" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_9()
		{
			Log.Info("Sending event cardImg card_9");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9")); });
		}

		/// <summary>
		/// Sync form of card_9.
		/// </summary>
		public void cardImg_card_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_9");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_9"));
			}
		}
		/// <summary>
		/// Sends "card_8" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_8()
		{
			Log.Info("Sending event cardImg card_8");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8")); });
		}

		/// <summary>
		/// Sync form of card_8.
		/// </summary>
		public void cardImg_card_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_8");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_8"));
			}
		}
		/// <summary>
		/// Sends "card_11", the highest-numbered cardImg event, through MarshalAsync.
		/// </summary>
		public void cardImg_card_11()
		{
			Log.Info("Sending event cardImg card_11");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11")); });
		}

		/// <summary>
		/// Sync form of card_11.
		/// </summary>
		public void cardImg_card_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_11");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_11"));
			}
		}
		/// <summary>
		/// Sends "card_10" to cardImg through MarshalAsync.
		/// </summary>
		public void cardImg_card_10()
		{
			Log.Info("Sending event cardImg card_10");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10")); });
		}

		/// <summary>
		/// Sync form of card_10.
		/// </summary>
		public void cardImg_card_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_10");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_10"));
			}
		}
		/// <summary>
		/// Sends "card_0", the lowest-numbered cardImg event, through MarshalAsync.
		/// </summary>
		public void cardImg_card_0()
		{
			Log.Info("Sending event cardImg card_0");
			Pulse.ContextMarshaller.MarshalAsync(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0")); });
		}

		/// <summary>
		/// Sync form of card_0; like every _Sync method here, it returns nothing and passes back no
		/// result from SendEvent.
		/// </summary>
		public void cardImg_card_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_0");
				Pulse.ContextMarshaller.Marshal(Game, () => { _cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0")); });
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("card_0"));
			}
		}
	}
}
