/*
 * Wraps a prebuilt scene subtree as a card view and turns named state changes on its parts into
 * plain method calls. The constructor adopts the given root node, finds a Modes node under it and
 * four more nodes under Modes, and keeps them in protected fields that subclasses and the
 * read-only properties share. Each public event method puts a fixed string into a
 * ParamEvent<string> and sends it to one of those nodes' state machines. Every event has two
 * forms: one that passes the send to ContextMarshaller.MarshalAsync with the owning Game, and a
 * _Sync form that uses ContextMarshaller.Marshal or, when asked, sends straight from the calling
 * thread. All lookups finish inside the constructor, and the event methods rely on the fields it
 * fills.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Scene;
using Pulse.Events;
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	/// <summary>
	/// Derives from Node so the card can sit in a scene like any other node; the wrapped root is
	/// the one child this class adds.
	/// </summary>
	public class AlbumHlFeaturesItemscard_2ViewBase : Node
	{
		/// <summary>
		/// Holds the node passed to the constructor. The five fields below are filled from it once
		/// in InitializeComponent, and nothing else in this class assigns them.
		/// </summary>
		protected Node _root;
		/// <summary>
		/// Modes is the only part searched from the root itself; the other four are searched only
		/// beneath Modes, so a part that sits beside Modes instead of inside it makes construction
		/// fail.
		/// </summary>
		protected Node _modes;
		protected Node _rareType;
		protected Node _badgeNew;
		protected Node _cardNames;
		protected Node _cardImg;
		/// <summary>
		/// Read-only accessors over the protected fields. The constructor returns only when every
		/// lookup found something, so on any object a caller can hold, these return the resolved
		/// nodes.
		/// </summary>
		public Node SceneRoot => _root;
		public Node Modes => _modes;
		public Node RareType => _rareType;
		public Node BadgeNew => _badgeNew;
		public Node CardNames => _cardNames;
		public Node CardImg => _cardImg;
		/// <summary>
		/// One logger is shared by all instances and named with the class name string. Trace
		/// records lifecycle calls and Info records outgoing events.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_2ViewBase", null);
		/// <summary>
		/// The base Node is built with the root's Game and ContentManager. This is what ties the
		/// wrapper to the same game context that every marshalled send later passes as base.Game.
		/// </summary>
		public AlbumHlFeaturesItemscard_2ViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			// Copies the root's bounding rectangle so the wrapper reports the same bounds as the
			// content it hosts.
			BoundingRect = root.BoundingRect;
			// The root is attached before the lookups run. If a lookup then throws, the exception
			// leaves the constructor and the caller gets no view object.
			AddChild(root);
			InitializeComponent(root);
		}
		/// <summary>
		/// The lifecycle overrides only add a trace line. The base call must stay, or Node's own
		/// initialization would be skipped.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}
		/// <summary>
		/// Teardown follows the same pattern. The cached node fields are not cleared here, so after
		/// deinitialization they still point into the subtree.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}
		/// <summary>
		/// Finds each required part by name, in the order written, and stops at the first one
		/// missing by throwing ViewVerificationException with that field's name. Example: if the
		/// subtree has Modes and rareType but nothing called badgeNew, _root, _modes and _rareType
		/// are already set when the throw happens, and _cardNames and _cardImg stay null.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null)
			{
				throw new ViewVerificationException("Can not find field _modes");
			}
			_rareType = _modes.BfSearch<Node>("rareType");
			if (_rareType == null)
			{
				throw new ViewVerificationException("Can not find field _rareType");
			}
			_badgeNew = _modes.BfSearch<Node>("badgeNew");
			if (_badgeNew == null)
			{
				throw new ViewVerificationException("Can not find field _badgeNew");
			}
			_cardNames = _modes.BfSearch<Node>("cardNames");
			if (_cardNames == null)
			{
				throw new ViewVerificationException("Can not find field _cardNames");
			}
			_cardImg = _modes.BfSearch<Node>("cardImg");
			if (_cardImg == null)
			{
				throw new ViewVerificationException("Can not find field _cardImg");
			}
		}
		/// <summary>
		/// Logs on the calling thread, then hands a delegate that sends "dis" to
		/// ContextMarshaller.MarshalAsync with base.Game. The log line therefore comes before the
		/// send itself.
		/// </summary>
		public void Modes_dis()
		{
			Log.Info("Sending event Modes dis");
			// The delegate reads _modes when it runs, not when it is handed over, so it uses
			// whatever node the field holds at that moment.
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				// A new ParamEvent is built for each send. The literal is the only thing that
				// tells the Modes state machine which event this is.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		/// <summary>
		/// The default argument means a bare call still marshals, through ContextMarshaller.Marshal
		/// instead of MarshalAsync. Passing false sends the event at once from whichever thread
		/// calls this method.
		/// </summary>
		public void Modes_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes dis");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				// The direct branch skips both the marshaller and the Info log, so sends made this
				// way leave no log entry.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		/// <summary>
		/// Same pattern as the dis pair. The only difference is the "active" literal sent to the
		/// Modes state machine.
		/// </summary>
		public void Modes_active()
		{
			Log.Info("Sending event Modes active");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
			});
		}
		/// <summary>
		/// The synchronous counterpart of Modes_active, with the same split: marshal through
		/// Marshal when true, send directly and without logging when false.
		/// </summary>
		public void Modes_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes active");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("active"));
			}
		}
		/// <summary>
		/// The rareType methods target the node found beneath Modes. Five literals exist, type_0
		/// through type_4, each with its own pair of methods, and they are declared here out of
		/// numeric order.
		/// </summary>
		public void rareType_type_3()
		{
			Log.Info("Sending event rareType type_3");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
			});
		}
		/// <summary>
		/// As with every _Sync method, leaving the argument out marshals the call. Pass false only
		/// to skip the marshaller.
		/// </summary>
		public void rareType_type_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_3");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
				});
			}
			else
			{
				// Sends type_3 straight to the state machine on the current thread.
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));
			}
		}
		/// <summary>
		/// Sends the type_2 literal. The log text repeats the node and event names, which is the
		/// only way log output tells the rareType events apart.
		/// </summary>
		public void rareType_type_2()
		{
			Log.Info("Sending event rareType type_2");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
			});
		}
		/// <summary>
		/// The two-form pattern again for type_2. Only the string differs from the type_3 pair
		/// above.
		/// </summary>
		public void rareType_type_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_2");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
				});
			}
			else
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));
			}
		}
		/// <summary>
		/// Sends the type_1 literal through MarshalAsync.
		/// </summary>
		public void rareType_type_1()
		{
			Log.Info("Sending event rareType type_1");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form of rareType_type_1.
		/// </summary>
		public void rareType_type_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_1");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
				});
			}
			else
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));
			}
		}
		/// <summary>
		/// Sends type_4, the highest rareType literal declared, through MarshalAsync.
		/// </summary>
		public void rareType_type_4()
		{
			Log.Info("Sending event rareType type_4");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form of rareType_type_4.
		/// </summary>
		public void rareType_type_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_4");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
				});
			}
			else
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));
			}
		}
		/// <summary>
		/// Sends type_0, the lowest rareType literal, through MarshalAsync. Picking a variant from
		/// a number means choosing the matching method: for 0 that is this one, for 3 it is
		/// rareType_type_3.
		/// </summary>
		public void rareType_type_0()
		{
			Log.Info("Sending event rareType type_0");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form of rareType_type_0, and the last rareType method.
		/// </summary>
		public void rareType_type_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event rareType type_0");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
				});
			}
			else
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));
			}
		}
		/// <summary>
		/// badgeNew takes three literals: show_static, show and hide. Each is sent to the badgeNew
		/// node found under Modes.
		/// </summary>
		public void badgeNew_show_static()
		{
			Log.Info("Sending event badgeNew show_static");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
			});
		}
		/// <summary>
		/// With marshal true the show_static send goes through Marshal; otherwise it runs at once
		/// on the caller's thread.
		/// </summary>
		public void badgeNew_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event badgeNew show_static");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
				});
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
			}
		}
		/// <summary>
		/// Sends the plain "show" literal. It is a separate string from show_static, so the state
		/// machine receives two different events.
		/// </summary>
		public void badgeNew_show()
		{
			Log.Info("Sending event badgeNew show");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form of badgeNew_show.
		/// </summary>
		public void badgeNew_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event badgeNew show");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
				});
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		/// <summary>
		/// Sends "hide" through MarshalAsync. Nothing in this class remembers whether the badge was
		/// last shown or hidden, so calling it twice sends the event twice.
		/// </summary>
		public void badgeNew_hide()
		{
			Log.Info("Sending event badgeNew hide");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form of badgeNew_hide, the last badgeNew event.
		/// </summary>
		public void badgeNew_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event badgeNew hide");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// cardNames takes twelve literals, card_name_0 through card_name_11, with one method pair
		/// for each. No method takes an index, so to show name 7 a caller calls
		/// cardNames_card_name_7, which sends "card_name_7".
		/// </summary>
		public void cardNames_card_name_8()
		{
			Log.Info("Sending event cardNames card_name_8");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_8. Like every direct branch, passing false sends
		/// without logging.
		/// </summary>
		public void cardNames_card_name_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_8");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));
			}
		}
		/// <summary>
		/// Sends card_name_9 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_9()
		{
			Log.Info("Sending event cardNames card_name_9");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_9.
		/// </summary>
		public void cardNames_card_name_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_9");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));
			}
		}
		/// <summary>
		/// Sends card_name_6 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_6()
		{
			Log.Info("Sending event cardNames card_name_6");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_6.
		/// </summary>
		public void cardNames_card_name_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_6");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));
			}
		}
		/// <summary>
		/// Sends card_name_7 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_7()
		{
			Log.Info("Sending event cardNames card_name_7");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_7.
		/// </summary>
		public void cardNames_card_name_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_7");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));
			}
		}
		/// <summary>
		/// Sends card_name_4 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_4()
		{
			Log.Info("Sending event cardNames card_name_4");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_4.
		/// </summary>
		public void cardNames_card_name_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_4");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));
			}
		}
		/// <summary>
		/// Sends card_name_5 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_5()
		{
			Log.Info("Sending event cardNames card_name_5");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_5.
		/// </summary>
		public void cardNames_card_name_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_5");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));
			}
		}
		/// <summary>
		/// Sends card_name_2 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_2()
		{
			Log.Info("Sending event cardNames card_name_2");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_2.
		/// </summary>
		public void cardNames_card_name_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_2");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));
			}
		}
		/// <summary>
		/// Sends card_name_3 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_3()
		{
			Log.Info("Sending event cardNames card_name_3");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_3.
		/// </summary>
		public void cardNames_card_name_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_3");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));
			}
		}
		/// <summary>
		/// Sends card_name_1 through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_1()
		{
			Log.Info("Sending event cardNames card_name_1");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_1.
		/// </summary>
		public void cardNames_card_name_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_1");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));
			}
		}
		/// <summary>
		/// Sends card_name_10, one of the two two-digit names, through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_10()
		{
			Log.Info("Sending event cardNames card_name_10");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_10.
		/// </summary>
		public void cardNames_card_name_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_10");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));
			}
		}
		/// <summary>
		/// Sends card_name_11, the highest cardNames literal, through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_11()
		{
			Log.Info("Sending event cardNames card_name_11");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_11.
		/// </summary>
		public void cardNames_card_name_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_11");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));
			}
		}
		/// <summary>
		/// Sends card_name_0, the lowest cardNames literal, through MarshalAsync.
		/// </summary>
		public void cardNames_card_name_0()
		{
			Log.Info("Sending event cardNames card_name_0");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_name_0, the last cardNames method.
		/// </summary>
		public void cardNames_card_name_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardNames card_name_0");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));
			}
		}
		/// <summary>
		/// cardImg also takes twelve literals, card_0 through card_11. Unlike the cardNames
		/// strings, they have no "name" part, so one index maps to different strings on the two
		/// nodes: for 5, cardNames gets "card_name_5" and cardImg gets "card_5".
		/// </summary>
		public void cardImg_card_5()
		{
			Log.Info("Sending event cardImg card_5");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_5.
		/// </summary>
		public void cardImg_card_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_5");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));
			}
		}
		/// <summary>
		/// Sends card_4 to the cardImg node through MarshalAsync.
		/// </summary>
		public void cardImg_card_4()
		{
			Log.Info("Sending event cardImg card_4");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_4.
		/// </summary>
		public void cardImg_card_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_4");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));
			}
		}
		/// <summary>
		/// Sends card_7 through MarshalAsync.
		/// </summary>
		public void cardImg_card_7()
		{
			Log.Info("Sending event cardImg card_7");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_7.
		/// </summary>
		public void cardImg_card_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_7");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));
			}
		}
		/// <summary>
		/// Sends card_6 through MarshalAsync.
		/// </summary>
		public void cardImg_card_6()
		{
			Log.Info("Sending event cardImg card_6");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_6.
		/// </summary>
		public void cardImg_card_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_6");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));
			}
		}
		/// <summary>
		/// Sends card_1 through MarshalAsync.
		/// </summary>
		public void cardImg_card_1()
		{
			Log.Info("Sending event cardImg card_1");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_1.
		/// </summary>
		public void cardImg_card_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_1");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));
			}
		}
		/// <summary>
		/// Sends card_3 through MarshalAsync.
		/// </summary>
		public void cardImg_card_3()
		{
			Log.Info("Sending event cardImg card_3");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_3.
		/// </summary>
		public void cardImg_card_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_3");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));
			}
		}
		/// <summary>
		/// Sends card_2 through MarshalAsync.
		/// </summary>
		public void cardImg_card_2()
		{
			Log.Info("Sending event cardImg card_2");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_2.
		/// </summary>
		public void cardImg_card_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_2");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));
			}
		}
		/// <summary>
		/// Sends card_9 through MarshalAsync.
		/// </summary>
		public void cardImg_card_9()
		{
			Log.Info("Sending event cardImg card_9");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_9.
		/// </summary>
		public void cardImg_card_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_9");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));
			}
		}
		/// <summary>
		/// Sends card_8 through MarshalAsync.
		/// </summary>
		public void cardImg_card_8()
		{
			Log.Info("Sending event cardImg card_8");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_8.
		/// </summary>
		public void cardImg_card_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_8");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));
			}
		}
		/// <summary>
		/// Sends card_11, the highest cardImg literal, through MarshalAsync.
		/// </summary>
		public void cardImg_card_11()
		{
			Log.Info("Sending event cardImg card_11");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_11.
		/// </summary>
		public void cardImg_card_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_11");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));
			}
		}
		/// <summary>
		/// Sends card_10 through MarshalAsync.
		/// </summary>
		public void cardImg_card_10()
		{
			Log.Info("Sending event cardImg card_10");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_10.
		/// </summary>
		public void cardImg_card_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_10");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));
			}
		}
		/// <summary>
		/// Sends card_0, the lowest cardImg literal, through MarshalAsync.
		/// </summary>
		public void cardImg_card_0()
		{
			Log.Info("Sending event cardImg card_0");
			Pulse.ContextMarshaller.MarshalAsync(base.Game, delegate
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
			});
		}
		/// <summary>
		/// Marshal-or-direct form for card_0. Like the other _Sync methods, it logs only on the
		/// marshalled path.
		/// </summary>
		public void cardImg_card_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event cardImg card_0");
				Pulse.ContextMarshaller.Marshal(base.Game, delegate
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));
			}
		}
	}
}
