/*
 * Wraps scene nodes loaded for the wheel-of-wins feature and drives them by sending named string
 * events to their state machines. WheelOfWinsViewBase has paired senders for each sector node and
 * event: one hands the send to ContextMarshaller.MarshalAsync, the other goes through
 * ContextMarshaller.Marshal or calls SendEvent directly. Its button handlers log and forward to
 * delegate fields, and Dispose detaches them from the buttons. The two panel classes adopt a root
 * node in their constructor and look up their required children by name, throwing
 * ViewVerificationException if one is absent. After that they expose show and hide events on their
 * Modes node.
 */
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;




using MetroLog;

using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
	public partial class WheelOfWinsViewBase : Node
	{
		/// <summary>
		/// One static logger shared by all instances of this class, named after the class so its
		/// lines can be filtered apart from the two panel views below.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsViewBase");

		/// <summary>
		/// Sends "valueAdd_red" to the _seg_16_sector_0 node's state machine. With marshal true the
		/// send is passed to ContextMarshaller.Marshal together with Game. With false it runs at
		/// once on the caller's thread.
		/// </summary>
		public void seg_16_sector_0_valueAdd_red_Sync(bool marshal = true)
		{
			// Only this branch writes the log line; the direct branch below sends without logging.
			// A log without an entry does not prove that no event was sent.
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_0 valueAdd_red");

				// The lambda reads the _seg_16_sector_0 field when it runs, not when it is
				// created. If the field is reassigned first, the newer node gets the event.
				ContextMarshaller.Marshal(Game, () =>
					_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			} 
			else 
			{
				// No handoff to Game happens here, so this path only fits callers that may touch
				// the node's state machine from their current context.
				_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		/// <summary>
		/// Logs and passes the "value_red" send for the seg_16 sector to
		/// ContextMarshaller.MarshalAsync with no option to bypass it. The other parameterless
		/// senders below follow this same shape.
		/// </summary>
		public void seg_16_sector_0_value_red()
		{
			Log.Info("Sending event seg_16_sector_0 value_red");

			// A new ParamEvent is built inside the lambda for each call, so repeated calls never
			// share an event object.
			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
		/// <summary>
		/// Same three-way shape as the valueAdd_red sender above, but with the "value_red" event
		/// name. The string must match a transition name the sector's state machine knows.
		/// </summary>
		public void seg_16_sector_0_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_0 value_red");

				ContextMarshaller.Marshal(Game, () =>
					_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			} 
			else 
			{
				_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		/// <summary>
		/// Queues "valueAdd_white" for the seg_16 sector through MarshalAsync. This method and its
		/// _Sync twin use the same literal in the log text and the event.
		/// </summary>
		public void seg_16_sector_0_valueAdd_white()
		{
			Log.Info("Sending event seg_16_sector_0 valueAdd_white");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
		public void seg_16_sector_0_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_0 valueAdd_white");

				ContextMarshaller.Marshal(Game, () =>
					_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			} 
			else 
			{
				_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		/// <summary>
		/// Queues "value_black" for the seg_16 sector. The seg_16 node gets value and valueAdd
		/// events, while seg_20 below also gets sector_* colour events.
		/// </summary>
		public void seg_16_sector_0_value_black()
		{
			Log.Info("Sending event seg_16_sector_0 value_black");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
		public void seg_16_sector_0_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_0 value_black");

				ContextMarshaller.Marshal(Game, () =>
					_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			} 
			else 
			{
				_seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		/// <summary>
		/// Targets _seg_16_sector_0sectroController, a separate node from _seg_16_sector_0. Events
		/// sent here change the controller's state machine, not the sector's. "sectroController" is
		/// spelled as it stands and must match the event name in the scene.
		/// </summary>
		public void seg_16_sector_0sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_16_sector_0sectroController sectroController_increase_prize");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
		public void seg_16_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_0sectroController sectroController_increase_prize");

				ContextMarshaller.Marshal(Game, () =>
					_seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			} 
			else 
			{
				_seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		public void seg_16_sector_0sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_16_sector_0sectroController sectroController_default");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
		public void seg_16_sector_0sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_16_sector_0sectroController sectroController_default");

				ContextMarshaller.Marshal(Game, () =>
					_seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			} 
			else 
			{
				_seg_16_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		/// <summary>
		/// From here the senders target _seg_20_sector_0 and follow the same MarshalAsync or _Sync
		/// pattern. This one sends "sector_red".
		/// </summary>
		public void seg_20_sector_0_sector_red()
		{
			Log.Info("Sending event seg_20_sector_0 sector_red");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
		}
		public void seg_20_sector_0_sector_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 sector_red");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
			}
		}

		public void seg_20_sector_0_sector_yellow()
		{
			Log.Info("Sending event seg_20_sector_0 sector_yellow");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
		}
		public void seg_20_sector_0_sector_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 sector_yellow");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
			}
		}

		public void seg_20_sector_0_sector_white()
		{
			Log.Info("Sending event seg_20_sector_0 sector_white");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
		}
		public void seg_20_sector_0_sector_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 sector_white");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
			}
		}

		public void seg_20_sector_0_sector_black()
		{
			Log.Info("Sending event seg_20_sector_0 sector_black");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
		}
		public void seg_20_sector_0_sector_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 sector_black");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
			}
		}

		/// <summary>
		/// Sends "valueAdd_black" to the seg_20 sector. Each valueAdd_* and value_* pair uses a
		/// distinct event string, so the two are separate transitions on the node.
		/// </summary>
		public void seg_20_sector_0_valueAdd_black()
		{
			Log.Info("Sending event seg_20_sector_0 valueAdd_black");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
		}
		public void seg_20_sector_0_valueAdd_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 valueAdd_black");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
			}
		}

		public void seg_20_sector_0_value_white()
		{
			Log.Info("Sending event seg_20_sector_0 value_white");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
		}
		public void seg_20_sector_0_value_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 value_white");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
			}
		}

		public void seg_20_sector_0_valueAdd_yellow()
		{
			Log.Info("Sending event seg_20_sector_0 valueAdd_yellow");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
		}
		public void seg_20_sector_0_valueAdd_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 valueAdd_yellow");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
			}
		}

		public void seg_20_sector_0_value_yellow()
		{
			Log.Info("Sending event seg_20_sector_0 value_yellow");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
		}
		public void seg_20_sector_0_value_yellow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 value_yellow");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
			}
		}

		public void seg_20_sector_0_valueAdd_red()
		{
			Log.Info("Sending event seg_20_sector_0 valueAdd_red");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
		}
		public void seg_20_sector_0_valueAdd_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 valueAdd_red");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
			}
		}

		public void seg_20_sector_0_value_red()
		{
			Log.Info("Sending event seg_20_sector_0 value_red");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
		}
		public void seg_20_sector_0_value_red_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 value_red");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
			}
		}

		public void seg_20_sector_0_valueAdd_white()
		{
			Log.Info("Sending event seg_20_sector_0 valueAdd_white");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
		}
		public void seg_20_sector_0_valueAdd_white_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 valueAdd_white");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
			}
		}

		public void seg_20_sector_0_value_black()
		{
			Log.Info("Sending event seg_20_sector_0 value_black");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
		}
		public void seg_20_sector_0_value_black_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0 value_black");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
			} 
			else 
			{
				_seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
			}
		}

		/// <summary>
		/// Same controller events as the seg_16 controller, but aimed at
		/// _seg_20_sector_0sectroController. Calling a seg_16 method leaves this node untouched.
		/// </summary>
		public void seg_20_sector_0sectroController_sectroController_increase_prize()
		{
			Log.Info("Sending event seg_20_sector_0sectroController sectroController_increase_prize");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
		}
		public void seg_20_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0sectroController sectroController_increase_prize");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
			} 
			else 
			{
				_seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
			}
		}

		public void seg_20_sector_0sectroController_sectroController_default()
		{
			Log.Info("Sending event seg_20_sector_0sectroController sectroController_default");

			ContextMarshaller.MarshalAsync(Game, () => 
				_seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
		}
		public void seg_20_sector_0sectroController_sectroController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event seg_20_sector_0sectroController sectroController_default");

				ContextMarshaller.Marshal(Game, () =>
					_seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
			} 
			else 
			{
				_seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
			}
		}

		/// <summary>
		/// Handler attached to _infoBtn.Clicked. It logs first, then invokes the infoBtnClicked
		/// delegate with no arguments. An override that skips the base call also skips both.
		/// </summary>
		protected virtual void OninfoBtnClicked()
		{
			Log.Info("infoBtnClicked");

			// With no subscriber the click is only logged, and nothing else happens.
			if (infoBtnClicked != null) 
			{
				infoBtnClicked();
			}
		}

		protected virtual void OninfoPaidBtnClicked()
		{
			Log.Info("infoPaidBtnClicked");

			if (infoPaidBtnClicked != null) 
			{
				infoPaidBtnClicked();
			}
		}

		protected virtual void OncloseBtnClicked()
		{
			Log.Info("closeBtnClicked");

			if (closeBtnClicked != null) 
			{
				closeBtnClicked();
			}
		}

		protected virtual void OnclosePaidBtnClicked()
		{
			Log.Info("closePaidBtnClicked");

			if (closePaidBtnClicked != null) 
			{
				closePaidBtnClicked();
			}
		}

		protected virtual void OnspinBtnClicked()
		{
			Log.Info("spinBtnClicked");

			if (spinBtnClicked != null) 
			{
				spinBtnClicked();
			}
		}

		protected virtual void OnreturnBtnClicked()
		{
			Log.Info("returnBtnClicked");

			if (returnBtnClicked != null) 
			{
				returnBtnClicked();
			}
		}

		/// <summary>
		/// Removes each of the six handlers from its button before the base disposal runs. Once
		/// removed, the buttons no longer hold delegates that point back at this view.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// The null guard skips any button field that is still null. The -= succeeds even if
			// the handler was never added.
			if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
			if (_infoPaidBtn != null) _infoPaidBtn.Clicked -= OninfoPaidBtnClicked;
			if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
			if (_closePaidBtn != null) _closePaidBtn.Clicked -= OnclosePaidBtnClicked;
			if (_spinBtn != null) _spinBtn.Clicked -= OnspinBtnClicked;
			if (_returnBtn != null) _returnBtn.Clicked -= OnreturnBtnClicked;

			// Called last so the base class disposes only after every click path into this object
			// is cut.
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A panel view that owns one root node and exposes only its Modes child, which it shows and
	/// hides through state-machine events.
	/// </summary>
	public class WheelOfWins_panelParticlesViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelParticlesViewBase");

		/// <summary>
		/// Set once in InitializeComponent during construction. After a successful constructor,
		/// neither field is null.
		/// </summary>
		protected Node _root;
		protected Node _modes;

		/// <summary>
		/// Read-only access to the adopted root and to the Modes node found under it.
		/// </summary>
		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }

		/// <summary>
		/// Builds the base Node with the root's Game and ContentManager, so the wrapper shares them
		/// with the scene it wraps.
		/// </summary>
		public WheelOfWins_panelParticlesViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Copies the root's bounds onto the wrapper so layout sees the same size as the
			// wrapped scene.
			BoundingRect = root.BoundingRect;

			// The root becomes a child before the lookup. If the lookup throws, root is already
			// attached to this partly built node.
			AddChild(root);

			// Must run in the constructor, since Modes_show and Modes_hide dereference _modes
			// without a null check.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line around the base initialization, and the same holds for
		/// OnDeinitialize.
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
		/// Stores root, then finds the node named "Modes" beneath it with BfSearch. If it is
		/// missing, a ViewVerificationException is thrown, so the panel cannot be built from a
		/// scene without that node.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

		}

		/// <summary>
		/// Queues the "hide" event on the Modes node through MarshalAsync, with no option to bypass
		/// it.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");

			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// "hide" sender with the same choice as the sector _Sync methods. marshal true uses
		/// ContextMarshaller.Marshal with Game, and false sends directly.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} 
			else 
			{
				// Direct send on the caller's thread, with no log line.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		public void Modes_show()
		{
			Log.Info("Sending event Modes show");

			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} 
			else 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
	}

	/// <summary>
	/// Tooltip panel view. Besides Modes, it resolves a tooltipType node and a bitmap text node for
	/// a timer, exposed so callers can set the text.
	/// </summary>
	public class WheelOfWins_panelTooltipEndViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWins_panelTooltipEndViewBase");

		protected Node _root;
		protected Node _modes;
		/// <summary>
		/// Found inside _modes, not directly under the root.
		/// </summary>
		protected Node _tooltipType;
		/// <summary>
		/// Found inside _tooltipType. Its type must be BitmapTextNode, or the typed search fails.
		/// </summary>
		protected BitmapTextNode _timerTxt;

		public Node SceneRoot { get { return _root; } }
		public Node Modes { get { return _modes; } }
		public Node TooltipType { get { return _tooltipType; } }
		public BitmapTextNode TimerTxt { get { return _timerTxt; } }

		/// <summary>
		/// Same construction order as the particles panel: share Game and ContentManager, copy
		/// bounds, add root as a child, then verify the children.
		/// </summary>
		public WheelOfWins_panelTooltipEndViewBase(Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			BoundingRect = root.BoundingRect;

			AddChild(root);

			InitializeComponent(root);
		}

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
		/// Each lookup starts from the node found before it: Modes under root, tooltipType under
		/// Modes, timerTxt under tooltipType. A timerTxt that sits outside tooltipType is not
		/// found, and the first missing name throws ViewVerificationException.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;

			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");

			_tooltipType = _modes.BfSearch<Node>("tooltipType");
			if (_tooltipType == null) throw new ViewVerificationException("Can not find field _tooltipType");

			_timerTxt = _tooltipType.BfSearch<BitmapTextNode>("timerTxt");
			if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");

		}

		/// <summary>
		/// Queues "show" on the tooltip's Modes node. Like hide, it affects the whole Modes
		/// subtree's state machine, not the timer text directly.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");

			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			} 
			else 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}

		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");

			ContextMarshaller.MarshalAsync(Game, () => 
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		/// <summary>
		/// "hide" sender for the tooltip. Pass marshal false only when the caller may already drive
		/// the Modes state machine from its own context.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");

				ContextMarshaller.Marshal(Game, () =>
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			} 
			else 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
	}
}
