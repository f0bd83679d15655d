/*
 * Wraps a prepared scene node tree and drives the state machines of five named nodes inside it,
 * one public method per event those machines receive. The constructor takes the root node, copies
 * its size, attaches it as a child of this node and then looks up Modes under the root and four
 * more nodes beneath Modes, throwing if any is absent. Each event method sends one fixed-string
 * ParamEvent to one cached node's StateMachine. The send is either queued through
 * ContextMarshaller.MarshalAsync on the Game, passed to ContextMarshaller.Marshal, or made
 * directly. The lookups must finish before any event method runs, because every event method
 * dereferences the cached fields.
 */
using Autofac;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common;
using Solrivex.Common.View;
using Solrivex.Machines;
using MetroLog;
using Pulse.Content;
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
	/// <summary>
	/// Holds references to the wrapped root and five named descendants. The constructor assigns all
	/// of them once, and this class never reassigns them.
	/// </summary>
	public class AlbumHlFeaturesItemscard_9ViewBase : Node
	{
	 	/// <summary>
	 	/// The node passed to the constructor, which is also the child that the constructor adds to
	 	/// this node.
	 	/// </summary>
	 	protected Node _root;

	 	/// <summary>
	 	/// Found by name under _root. The other four lookups search beneath this node rather than
	 	/// the whole tree, so moving any of them out of Modes in the scene makes construction fail.
	 	/// </summary>
	 	protected Node _modes;

	 	/// <summary>
	 	/// Receives the five events type_0 to type_4.
	 	/// </summary>
	 	protected Node _rareType;

	 	/// <summary>
	 	/// Receives the show, show_static and hide events.
	 	/// </summary>
	 	protected Node _badgeNew;

	 	/// <summary>
	 	/// Receives the twelve card_name_N events, with N from 0 to 11.
	 	/// </summary>
	 	protected Node _cardNames;

	 	/// <summary>
	 	/// Receives the twelve card_N events, with N from 0 to 11.
	 	/// </summary>
	 	protected Node _cardImg;

	 	/// <summary>
	 	/// Returns the node given to the constructor, not this wrapper. Like the other getters, it
	 	/// hands out the cached node itself, so callers can act on it outside the event methods.
	 	/// </summary>
	 	public Node SceneRoot
	 	{
	 		get => _root;
	 	}

	 	public Node Modes
	 	{
	 		get=>_modes;
	 	}

	 	public Node RareType
	 	{
	 		get=>_rareType;
	 	}

	 	public Node BadgeNew
	 	{
	 		get=>_badgeNew;
	 	}

	 	public Node CardNames
	 	{
	 		get=>_cardNames;
	 	}

	 	public Node CardImg
	 	{
	 		get=>_cardImg;
	 	}

		/// <summary>
		/// Shares the root's Game and ContentManager and copies its BoundingRect so this wrapper
		/// covers the same area, then attaches root as a child before the lookups. A
		/// ViewVerificationException from a lookup propagates out of the constructor after root has
		/// already been added as a child.
		/// </summary>
		public AlbumHlFeaturesItemscard_9ViewBase(Node root) : base(root.Game, root.ContentManager) {
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);

			// Runs last because the lookups need root, and every event method depends on the
			// fields it fills.
			InitializeComponent(root);
		}	

		/// <summary>
		/// Adds a Trace entry and otherwise leaves the Node behaviour unchanged; OnDeinitialize
		/// below does the same on the way out.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			base.OnInitialize();
		}	

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			base.OnDeinitialize();
		}		

		/// <summary>
		/// Static field initializers run before the constructor first uses Log. Event methods log
		/// at Info level, while construction and lifecycle calls log at Trace.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemscard_9ViewBase");  
		
		/// <summary>
		/// Lookups run in a fixed order: Modes first, then rareType, badgeNew, cardNames and
		/// cardImg, each searched under _modes. The first missing name stops construction with a
		/// ViewVerificationException whose message names the field, and the remaining lookups do
		/// not run.
		/// </summary>
		void InitializeComponent(Node root)
		{	
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_rareType = _modes.BfSearch<Node>("rareType");
			if (_rareType == null) throw new ViewVerificationException("Can not find field _rareType");
			_badgeNew = _modes.BfSearch<Node>("badgeNew");
			if (_badgeNew == null) throw new ViewVerificationException("Can not find field _badgeNew");
			_cardNames = _modes.BfSearch<Node>("cardNames");
			if (_cardNames == null) throw new ViewVerificationException("Can not find field _cardNames");
			_cardImg = _modes.BfSearch<Node>("cardImg");
			if (_cardImg == null) throw new ViewVerificationException("Can not find field _cardImg");

		}

		/// <summary>
		/// Logs on the calling thread, then hands a closure to ContextMarshaller.MarshalAsync for
		/// the Game; the closure sends "dis" to the Modes state machine. The method neither awaits
		/// nor keeps anything MarshalAsync returns.
		/// </summary>
		public void Modes_dis()
		{
			Log.Info( "Sending event Modes dis");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));	
			});
		}
		
		/// <summary>
		/// With marshal true (the default), the send goes through ContextMarshaller.Marshal instead
		/// of MarshalAsync. With false, it runs directly on the calling thread and skips the log
		/// line.
		/// </summary>
		public void Modes_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event Modes dis");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));	
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("dis"));	
			}
		}

		/// <summary>
		/// Targets the same Modes state machine as Modes_dis; how "active" is handled in the
		/// machine's current state is decided by that machine, not here.
		/// </summary>
		public void Modes_active()
		{
			Log.Info( "Sending event Modes active");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("active"));	
			});
		}
		
		/// <summary>
		/// Every _Sync method has this same three-way shape, so any change to how sends are
		/// marshalled has to be repeated in each method.
		/// </summary>
		public void Modes_active_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event Modes active");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// The rareType events run from type_0 to type_4, five in all, declared here in the order
		/// 3, 2, 1, 4, 0. Each method sends only its own string, so declaration order has no
		/// effect.
		/// </summary>
		public void rareType_type_3()
		{
			Log.Info( "Sending event rareType type_3");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));	
			});
		}
		
		/// <summary>
		/// The logged text and the sent string are separate literals. Renaming an event therefore
		/// means editing both the Info message and the ParamEvent argument in both of its methods.
		/// </summary>
		public void rareType_type_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event rareType type_3");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));	
				});
			}
			else
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_3"));	
			}
		}

		public void rareType_type_2()
		{
			Log.Info( "Sending event rareType type_2");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));	
			});
		}
		
		public void rareType_type_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event rareType type_2");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));	
				});
			}
			else
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_2"));	
			}
		}

		public void rareType_type_1()
		{
			Log.Info( "Sending event rareType type_1");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_1"));	
			});
		}
		
		public void rareType_type_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event rareType type_1");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// type_4 is the highest rareType event here. No method takes a number, so a caller
		/// choosing a type from data must map it to one of these five methods itself.
		/// </summary>
		public void rareType_type_4()
		{
			Log.Info( "Sending event rareType type_4");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_4"));	
			});
		}
		
		public void rareType_type_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event rareType type_4");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// type_0 is sent like the others; nothing in this class treats zero as a default or reset
		/// state.
		/// </summary>
		public void rareType_type_0()
		{
			Log.Info( "Sending event rareType type_0");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_rareType.StateMachine.SendEvent(new ParamEvent<string>("type_0"));	
			});
		}
		
		public void rareType_type_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event rareType type_0");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// show_static and show are separate events to the badgeNew state machine; this class adds
		/// no logic that chooses between them.
		/// </summary>
		public void badgeNew_show_static()
		{
			Log.Info( "Sending event badgeNew show_static");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));	
			});
		}
		
		/// <summary>
		/// Nothing in this method checks the current thread. With marshal false, SendEvent is
		/// called on whichever thread made the call.
		/// </summary>
		public void badgeNew_show_static_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event badgeNew show_static");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));	
				});
			}
			else
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show_static"));	
			}
		}

		public void badgeNew_show()
		{
			Log.Info( "Sending event badgeNew show");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("show"));	
			});
		}
		
		public void badgeNew_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event badgeNew show");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// Pairs with both show methods on the same node. Calling show and then hide through the
		/// async forms queues two separate closures, each sending its own event.
		/// </summary>
		public void badgeNew_hide()
		{
			Log.Info( "Sending event badgeNew hide");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_badgeNew.StateMachine.SendEvent(new ParamEvent<string>("hide"));	
			});
		}
		
		public void badgeNew_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event badgeNew hide");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// cardNames accepts card_name_0 to card_name_11. The methods appear in a mixed order (8,
		/// 9, 6, 7 and so on), so find them by name rather than position.
		/// </summary>
		public void cardNames_card_name_8()
		{
			Log.Info( "Sending event cardNames card_name_8");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));	
			});
		}
		
		/// <summary>
		/// Sends only to cardNames. The name node and the image node are driven by separate calls,
		/// so a caller wanting both for index 8 makes two calls: cardNames_card_name_8 and
		/// cardImg_card_8.
		/// </summary>
		public void cardNames_card_name_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_8");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_8"));	
			}
		}

		public void cardNames_card_name_9()
		{
			Log.Info( "Sending event cardNames card_name_9");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));	
			});
		}
		
		public void cardNames_card_name_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_9");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_9"));	
			}
		}

		public void cardNames_card_name_6()
		{
			Log.Info( "Sending event cardNames card_name_6");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));	
			});
		}
		
		public void cardNames_card_name_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_6");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_6"));	
			}
		}

		public void cardNames_card_name_7()
		{
			Log.Info( "Sending event cardNames card_name_7");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));	
			});
		}
		
		public void cardNames_card_name_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_7");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_7"));	
			}
		}

		public void cardNames_card_name_4()
		{
			Log.Info( "Sending event cardNames card_name_4");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));	
			});
		}
		
		public void cardNames_card_name_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_4");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_4"));	
			}
		}

		public void cardNames_card_name_5()
		{
			Log.Info( "Sending event cardNames card_name_5");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));	
			});
		}
		
		public void cardNames_card_name_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_5");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_5"));	
			}
		}

		public void cardNames_card_name_2()
		{
			Log.Info( "Sending event cardNames card_name_2");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));	
			});
		}
		
		public void cardNames_card_name_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_2");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_2"));	
			}
		}

		public void cardNames_card_name_3()
		{
			Log.Info( "Sending event cardNames card_name_3");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));	
			});
		}
		
		public void cardNames_card_name_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_3");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_3"));	
			}
		}

		public void cardNames_card_name_1()
		{
			Log.Info( "Sending event cardNames card_name_1");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_1"));	
			});
		}
		
		public void cardNames_card_name_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_1");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// card_name_10 is a complete literal, not built from an index, so card_name_1 and
		/// card_name_10 are unrelated events with no shared prefix handling.
		/// </summary>
		public void cardNames_card_name_10()
		{
			Log.Info( "Sending event cardNames card_name_10");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));	
			});
		}
		
		public void cardNames_card_name_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_10");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));	
				});
			}
			else
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_10"));	
			}
		}

		public void cardNames_card_name_11()
		{
			Log.Info( "Sending event cardNames card_name_11");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_11"));	
			});
		}
		
		public void cardNames_card_name_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_11");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// card_name_0 is the lowest index in this group. Like the rest, it is a literal string
		/// passed unchanged to ParamEvent.
		/// </summary>
		public void cardNames_card_name_0()
		{
			Log.Info( "Sending event cardNames card_name_0");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardNames.StateMachine.SendEvent(new ParamEvent<string>("card_name_0"));	
			});
		}
		
		public void cardNames_card_name_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardNames card_name_0");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// cardImg accepts card_0 through card_11, also declared out of order, starting here at 5.
		/// </summary>
		public void cardImg_card_5()
		{
			Log.Info( "Sending event cardImg card_5");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));	
			});
		}
		
		/// <summary>
		/// The closure captures this, so it reads _cardImg when it runs. Since only the constructor
		/// assigns that field, this is always the node found at construction.
		/// </summary>
		public void cardImg_card_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_5");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_5"));	
			}
		}

		public void cardImg_card_4()
		{
			Log.Info( "Sending event cardImg card_4");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));	
			});
		}
		
		public void cardImg_card_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_4");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_4"));	
			}
		}

		public void cardImg_card_7()
		{
			Log.Info( "Sending event cardImg card_7");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));	
			});
		}
		
		public void cardImg_card_7_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_7");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_7"));	
			}
		}

		public void cardImg_card_6()
		{
			Log.Info( "Sending event cardImg card_6");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));	
			});
		}
		
		public void cardImg_card_6_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_6");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_6"));	
			}
		}

		public void cardImg_card_1()
		{
			Log.Info( "Sending event cardImg card_1");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));	
			});
		}
		
		public void cardImg_card_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_1");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_1"));	
			}
		}

		public void cardImg_card_3()
		{
			Log.Info( "Sending event cardImg card_3");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));	
			});
		}
		
		public void cardImg_card_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_3");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_3"));	
			}
		}

		public void cardImg_card_2()
		{
			Log.Info( "Sending event cardImg card_2");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));	
			});
		}
		
		public void cardImg_card_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_2");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_2"));	
			}
		}

		public void cardImg_card_9()
		{
			Log.Info( "Sending event cardImg card_9");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));	
			});
		}
		
		public void cardImg_card_9_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_9");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_9"));	
			}
		}

		public void cardImg_card_8()
		{
			Log.Info( "Sending event cardImg card_8");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));	
			});
		}
		
		public void cardImg_card_8_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_8");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_8"));	
			}
		}

		public void cardImg_card_11()
		{
			Log.Info( "Sending event cardImg card_11");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_11"));	
			});
		}
		
		public void cardImg_card_11_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_11");			
				ContextMarshaller.Marshal(Game, () =>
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
		/// card_10 follows card_11, as several neighbouring pairs in this group appear in reverse;
		/// declaration order has no effect on behaviour.
		/// </summary>
		public void cardImg_card_10()
		{
			Log.Info( "Sending event cardImg card_10");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));	
			});
		}
		
		public void cardImg_card_10_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_10");			
				ContextMarshaller.Marshal(Game, () =>
				{
					_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));	
				});
			}
			else
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_10"));	
			}
		}

		public void cardImg_card_0()
		{
			Log.Info( "Sending event cardImg card_0");			
			ContextMarshaller.MarshalAsync(Game, () =>
			{
				_cardImg.StateMachine.SendEvent(new ParamEvent<string>("card_0"));	
			});
		}
		
		/// <summary>
		/// With marshal false, nothing is logged, so sends made this way leave no Info entry for
		/// any of the five nodes.
		/// </summary>
		public void cardImg_card_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info( "Sending event cardImg card_0");			
				ContextMarshaller.Marshal(Game, () =>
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
