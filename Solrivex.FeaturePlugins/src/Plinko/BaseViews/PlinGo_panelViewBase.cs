/*
 * Wraps an already built scene tree as a node of its own and gives typed, read-only access to
 * sixteen named descendants plus the root itself. The constructor copies the root's bounds, adopts
 * the root as a child and resolves every named node. Any node that cannot be found throws, so a
 * finished instance holds no null fields. The many paired methods each send one fixed string event
 * to one node's state machine. The plain form goes through ContextMarshaller.MarshalAsync and the
 * _Sync form through ContextMarshaller.Marshal or a direct call. Clicks on the two buttons are
 * forwarded to public events, and Dispose detaches those handlers again.
 */
using System;
using Pulse.Scene;
using Pulse.Events;
using Solrivex.Common.View;
using View = Solrivex.Common.View;
using Solrivex.Features;
using Def = Solrivex.Common;
using Res = Solrivex.Common.Resources;
using Solrivex.Common.Services;
using MetroLog;
using System.Diagnostics.Contracts;
using Pulse;
using Newtonsoft.Json;
using Solrivex.Shared;

namespace Solrivex.FeaturePlugins.Plinko.BaseViews	{
	/// <summary>
	/// Derives from Node, so the wrapper takes part in the scene graph itself and holds the
	/// supplied root as its child; callers work with this node rather than the raw tree.
	/// </summary>
	public class PlinGo_panelViewBase : Node
	{
		/// <summary>
		/// One static logger shared by all instances; constructor and lifecycle calls log at Trace,
		/// while event sends and clicks log at Info.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PlinGo_panelViewBase");
		
		/// <summary>
		/// The exact node passed to the constructor, kept so the search calls and SceneRoot can
		/// reach it; it is also the single child added to this wrapper.
		/// </summary>
		protected Pulse.Scene.Node _root;
		/// <summary>
		/// Search scope for _panel and _arrowBtn, and the target of the Modes_* events; it has to
		/// be resolved first because later lookups start from it.
		/// </summary>
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.Node _panel;
		protected Pulse.Scene.ColorCorrectionNode _tooltipPlaceholder;
		protected Pulse.Scene.ColorCorrectionNode _coinLogoController;
		protected Pulse.Scene.Node _flyDestination;
		/// <summary>
		/// Besides receiving its own events, this node is the scope in which _levelCountTxt is
		/// searched, so the text must sit below it in the tree.
		/// </summary>
		protected Pulse.Scene.ColorCorrectionNode _roundDisksController;
		protected Pulse.Scene.BitmapTextNode _levelCountTxt;
		/// <summary>
		/// Receives the timerStates_* events and is the parent scope for _timerTxt.
		/// </summary>
		protected Pulse.Scene.ColorCorrectionNode _timerStates;
		protected Pulse.Scene.BitmapTextNode _timerTxt;
		protected Pulse.Scene.Node _tooltip;
		/// <summary>
		/// Parent scope for _glowPart; the glow node is searched only inside this progress bar.
		/// </summary>
		protected Pulse.Scene.ProgressBarNode _levelIndicator;
		protected Pulse.Scene.Node _glowPart;
		/// <summary>
		/// Its Clicked event is bridged to plingoBtnClicked, and _panelDis is searched beneath it.
		/// </summary>
		protected Pulse.Scene.ButtonNode _plingoBtn;
		protected Pulse.Scene.Node _panelDis;
		/// <summary>
		/// Resolved from _modes rather than _panel, so it may sit outside the panel subtree; its
		/// Clicked event is bridged to arrowBtnClicked.
		/// </summary>
		protected Pulse.Scene.ButtonNode _arrowBtn;
		
		/// <summary>
		/// Each property returns the stored field reference unchanged; there are no setters, so the
		/// bindings made during construction stay fixed for the object's life.
		/// </summary>
		public Pulse.Scene.Node SceneRoot => _root;
		public Pulse.Scene.Node Modes => _modes;
		public Pulse.Scene.Node Panel => _panel;
		public Pulse.Scene.ColorCorrectionNode TooltipPlaceholder => _tooltipPlaceholder;
		public Pulse.Scene.ColorCorrectionNode CoinLogoController => _coinLogoController;
		public Pulse.Scene.Node FlyDestination => _flyDestination;
		public Pulse.Scene.ColorCorrectionNode RoundDisksController => _roundDisksController;
		public Pulse.Scene.BitmapTextNode LevelCountTxt => _levelCountTxt;
		public Pulse.Scene.ColorCorrectionNode TimerStates => _timerStates;
		public Pulse.Scene.BitmapTextNode TimerTxt => _timerTxt;
		public Pulse.Scene.Node Tooltip => _tooltip;
		public Pulse.Scene.ProgressBarNode LevelIndicator => _levelIndicator;
		public Pulse.Scene.Node GlowPart => _glowPart;
		public Pulse.Scene.ButtonNode PlingoBtn => _plingoBtn;
		public Pulse.Scene.Node PanelDis => _panelDis;
		public Pulse.Scene.ButtonNode ArrowBtn => _arrowBtn;
		
		/// <summary>
		/// Raised with no arguments from OnplingoBtnClicked each time the plingo button reports a
		/// click; subscribers are called on whatever thread raises the button's Clicked event.
		/// </summary>
		public event System.Action plingoBtnClicked;
		/// <summary>
		/// Raised from OnarrowBtnClicked in the same way for the arrow button.
		/// </summary>
		public event System.Action arrowBtnClicked;
		
		/// <summary>
		/// The base constructor reads root.Game and root.ContentManager, so a null root fails
		/// there, before any logging or lookup takes place.
		/// </summary>
		public PlinGo_panelViewBase( Pulse.Scene.Node root ) 
			: base( root.Game, root.ContentManager ) 
		{
			Log.Trace("Constructor");
			
            // The bounds are copied once here; later size changes to the root are not mirrored
            // into this wrapper by this class.
            BoundingRect = root.BoundingRect;
            AddChild(root);
            // Runs after AddChild, so if a lookup throws, the root has already been attached to
            // this half-built node when the exception leaves the constructor.
            InitializeComponent(root);
		}
		
		/// <summary>
		/// Adds only a trace line before deferring to Node; subclasses that override this should
		/// still reach base.OnInitialize through it.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");
			
			base.OnInitialize();
		}
		
		/// <summary>
		/// Mirror of OnInitialize: logs, then hands deinitialization to Node.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");
			
			base.OnDeinitialize();
		}
		
		/// <summary>
		/// Each lookup starts from a node found earlier, so the order is fixed: _modes from the
		/// root, _panel and _arrowBtn from _modes, most others from _panel, and four nested ones
		/// from the node above them. For example, _timerTxt is searched only inside _timerStates. A
		/// null result means no node of that name and type was found, and a
		/// ViewVerificationException naming the field stops construction. The two Clicked handlers
		/// are attached last, only once every lookup has succeeded.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			this._modes = _root.BfSearch<Pulse.Scene.Node>("Modes"); 
if (this._modes == null) throw new View.ViewVerificationException("Can not find field _modes");
this._panel = _modes.BfSearch<Pulse.Scene.Node>("Panel"); 
if (this._panel == null) throw new View.ViewVerificationException("Can not find field _panel");
this._tooltipPlaceholder = _panel.BfSearch<Pulse.Scene.ColorCorrectionNode>("tooltipPlaceholder"); 
if (this._tooltipPlaceholder == null) throw new View.ViewVerificationException("Can not find field _tooltipPlaceholder");
this._coinLogoController = _panel.BfSearch<Pulse.Scene.ColorCorrectionNode>("coinLogoController"); 
if (this._coinLogoController == null) throw new View.ViewVerificationException("Can not find field _coinLogoController");
this._flyDestination = _panel.BfSearch<Pulse.Scene.Node>("flyDestination"); 
if (this._flyDestination == null) throw new View.ViewVerificationException("Can not find field _flyDestination");
this._roundDisksController = _panel.BfSearch<Pulse.Scene.ColorCorrectionNode>("roundDisksController"); 
if (this._roundDisksController == null) throw new View.ViewVerificationException("Can not find field _roundDisksController");
this._levelCountTxt = _roundDisksController.BfSearch<Pulse.Scene.BitmapTextNode>("levelCountTxt"); 
if (this._levelCountTxt == null) throw new View.ViewVerificationException("Can not find field _levelCountTxt");
this._timerStates = _panel.BfSearch<Pulse.Scene.ColorCorrectionNode>("timerStates"); 
if (this._timerStates == null) throw new View.ViewVerificationException("Can not find field _timerStates");
this._timerTxt = _timerStates.BfSearch<Pulse.Scene.BitmapTextNode>("timerTxt"); 
if (this._timerTxt == null) throw new View.ViewVerificationException("Can not find field _timerTxt");
this._tooltip = _panel.BfSearch<Pulse.Scene.Node>("tooltip"); 
if (this._tooltip == null) throw new View.ViewVerificationException("Can not find field _tooltip");
this._levelIndicator = _panel.BfSearch<Pulse.Scene.ProgressBarNode>("levelIndicator"); 
if (this._levelIndicator == null) throw new View.ViewVerificationException("Can not find field _levelIndicator");
this._glowPart = _levelIndicator.BfSearch<Pulse.Scene.Node>("glowPart"); 
if (this._glowPart == null) throw new View.ViewVerificationException("Can not find field _glowPart");
this._plingoBtn = _panel.BfSearch<Pulse.Scene.ButtonNode>("plingoBtn"); 
if (this._plingoBtn == null) throw new View.ViewVerificationException("Can not find field _plingoBtn");
this._panelDis = _plingoBtn.BfSearch<Pulse.Scene.Node>("panelDis"); 
if (this._panelDis == null) throw new View.ViewVerificationException("Can not find field _panelDis");
this._arrowBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>("arrowBtn"); 
if (this._arrowBtn == null) throw new View.ViewVerificationException("Can not find field _arrowBtn");
				this._plingoBtn.Clicked += OnplingoBtnClicked;
		this._arrowBtn.Clicked += OnarrowBtnClicked;
		}
		
		/// <summary>
		/// Logs and hands a lambda to ContextMarshaller.MarshalAsync with this node's Game. The
		/// lambda reads _modes when it runs, not when this method is called, and sends the
		/// "minimize" event to that node's state machine.
		/// </summary>
		public void Modes_minimize()
		{
			Log.Info("Sending event Modes minimize");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			});
		}
		
		/// <summary>
		/// With marshal true (the default), this logs and passes the same send to
		/// ContextMarshaller.Marshal. With false, it skips both the log line and the marshaller and
		/// calls SendEvent straight away on the calling thread. Every _Sync method below follows
		/// this shape.
		/// </summary>
		public void Modes_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
				});
			}
			else
			{
				// Unmarshalled branch: no Info log is written here, so sends made this way do not
				// show up in the event trace.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
			}
		}
		
		/// <summary>
		/// Same pattern as Modes_minimize, with the event string "maximize" sent to _modes.
		/// </summary>
		public void Modes_maximize()
		{
			Log.Info("Sending event Modes maximize");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart of Modes_maximize; the marshal flag picks between Marshal and a direct
		/// call exactly as in Modes_minimize_Sync.
		/// </summary>
		public void Modes_maximize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
			}
		}
		
		/// <summary>
		/// Sends "minimize_bonus" to _modes through MarshalAsync; this is a separate event name
		/// from "minimize", and the two are not combined here.
		/// </summary>
		public void Modes_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_bonus");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "minimize_bonus"; the unmarshalled branch again sends without
		/// logging.
		/// </summary>
		public void Modes_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
			}
		}
		
		/// <summary>
		/// Sends "maximize_bonus" to _modes through MarshalAsync, after an Info log line.
		/// </summary>
		public void Modes_maximize_bonus()
		{
			Log.Info("Sending event Modes maximize_bonus");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "maximize_bonus".
		/// </summary>
		public void Modes_maximize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes maximize_bonus");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
			}
		}
		
		/// <summary>
		/// Sends the single event "minimize_to_minimize_bonus" to _modes. It is one event, not a
		/// call to Modes_minimize followed by Modes_minimize_bonus.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus()
		{
			Log.Info("Sending event Modes minimize_to_minimize_bonus");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart of the transition event above.
		/// </summary>
		public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_to_minimize_bonus");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
			}
		}
		
		/// <summary>
		/// The reverse transition event, "minimize_bonus_to_minimize", sent to _modes through
		/// MarshalAsync.
		/// </summary>
		public void Modes_minimize_bonus_to_minimize()
		{
			Log.Info("Sending event Modes minimize_bonus_to_minimize");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart of the reverse transition event.
		/// </summary>
		public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes minimize_bonus_to_minimize");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
			}
		}
		
		/// <summary>
		/// Sends "hide" to _modes. This class keeps no flag recording the mode, so repeated calls
		/// simply send the event again each time.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "hide".
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Sends "default" to _modes through MarshalAsync.
		/// </summary>
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "default".
		/// </summary>
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _panel. The arrow button also receives an event named "dis" from
		/// arrowBtn_dis, but the two go to different state machines and neither call triggers the
		/// other.
		/// </summary>
		public void Panel_dis()
		{
			Log.Info("Sending event Panel dis");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart of Panel_dis.
		/// </summary>
		public void Panel_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Panel dis");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Sends "normal" to _panel through MarshalAsync.
		/// </summary>
		public void Panel_normal()
		{
			Log.Info("Sending event Panel normal");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("normal"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart of Panel_normal.
		/// </summary>
		public void Panel_normal_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Panel normal");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_panel.StateMachine.SendEvent(new ParamEvent<string>("normal"));
				});
			}
			else
			{
				_panel.StateMachine.SendEvent(new ParamEvent<string>("normal"));
			}
		}
		
		/// <summary>
		/// Method names here join the node name and the event name, and the event string itself
		/// also begins with the node name ("coinLogoController_anim"); only the string inside the
		/// lambda reaches the state machine.
		/// </summary>
		public void coinLogoController_coinLogoController_anim()
		{
			Log.Info("Sending event coinLogoController coinLogoController_anim");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_coinLogoController.StateMachine.SendEvent(new ParamEvent<string>("coinLogoController_anim"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "coinLogoController_anim".
		/// </summary>
		public void coinLogoController_coinLogoController_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coinLogoController coinLogoController_anim");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_coinLogoController.StateMachine.SendEvent(new ParamEvent<string>("coinLogoController_anim"));
				});
			}
			else
			{
				_coinLogoController.StateMachine.SendEvent(new ParamEvent<string>("coinLogoController_anim"));
			}
		}
		
		/// <summary>
		/// Sends "coinLogoController_default" to _coinLogoController through MarshalAsync.
		/// </summary>
		public void coinLogoController_coinLogoController_default()
		{
			Log.Info("Sending event coinLogoController coinLogoController_default");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_coinLogoController.StateMachine.SendEvent(new ParamEvent<string>("coinLogoController_default"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "coinLogoController_default".
		/// </summary>
		public void coinLogoController_coinLogoController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event coinLogoController coinLogoController_default");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_coinLogoController.StateMachine.SendEvent(new ParamEvent<string>("coinLogoController_default"));
				});
			}
			else
			{
				_coinLogoController.StateMachine.SendEvent(new ParamEvent<string>("coinLogoController_default"));
			}
		}
		
		/// <summary>
		/// Sends "roundDisksController_anim" to _roundDisksController. This does not touch
		/// _levelCountTxt, which only lives beneath that node.
		/// </summary>
		public void roundDisksController_roundDisksController_anim()
		{
			Log.Info("Sending event roundDisksController roundDisksController_anim");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_roundDisksController.StateMachine.SendEvent(new ParamEvent<string>("roundDisksController_anim"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "roundDisksController_anim".
		/// </summary>
		public void roundDisksController_roundDisksController_anim_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event roundDisksController roundDisksController_anim");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_roundDisksController.StateMachine.SendEvent(new ParamEvent<string>("roundDisksController_anim"));
				});
			}
			else
			{
				_roundDisksController.StateMachine.SendEvent(new ParamEvent<string>("roundDisksController_anim"));
			}
		}
		
		/// <summary>
		/// Sends "roundDisksController_default" to _roundDisksController through MarshalAsync.
		/// </summary>
		public void roundDisksController_roundDisksController_default()
		{
			Log.Info("Sending event roundDisksController roundDisksController_default");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_roundDisksController.StateMachine.SendEvent(new ParamEvent<string>("roundDisksController_default"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "roundDisksController_default".
		/// </summary>
		public void roundDisksController_roundDisksController_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event roundDisksController roundDisksController_default");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_roundDisksController.StateMachine.SendEvent(new ParamEvent<string>("roundDisksController_default"));
				});
			}
			else
			{
				_roundDisksController.StateMachine.SendEvent(new ParamEvent<string>("roundDisksController_default"));
			}
		}
		
		/// <summary>
		/// Sends "timerStates_blink" to _timerStates. The text in _timerTxt is not changed by any
		/// method of this class and is set through the TimerTxt property.
		/// </summary>
		public void timerStates_timerStates_blink()
		{
			Log.Info("Sending event timerStates timerStates_blink");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "timerStates_blink".
		/// </summary>
		public void timerStates_timerStates_blink_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates timerStates_blink");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
				});
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_blink"));
			}
		}
		
		/// <summary>
		/// Sends "timerStates_default" to _timerStates through MarshalAsync.
		/// </summary>
		public void timerStates_timerStates_default()
		{
			Log.Info("Sending event timerStates timerStates_default");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "timerStates_default".
		/// </summary>
		public void timerStates_timerStates_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event timerStates timerStates_default");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
				});
			}
			else
			{
				_timerStates.StateMachine.SendEvent(new ParamEvent<string>("timerStates_default"));
			}
		}
		
		/// <summary>
		/// Start of the tooltip events. All thirteen go to the one _tooltip state machine, and six
		/// names come in Show/Hide pairs: goodLuck, higherBet, keepSpin, spinToGet, riseBet and
		/// diskAvailable. The class pairs nothing itself, so the caller must send the matching
		/// Hide.
		/// </summary>
		public void tooltip_tooltip_goodLuckHide()
		{
			Log.Info("Sending event tooltip tooltip_goodLuckHide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_goodLuckHide".
		/// </summary>
		public void tooltip_tooltip_goodLuckHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_goodLuckHide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckHide"));
			}
		}
		
		/// <summary>
		/// Show half of the goodLuck pair, sent through MarshalAsync.
		/// </summary>
		public void tooltip_tooltip_goodLuckShow()
		{
			Log.Info("Sending event tooltip tooltip_goodLuckShow");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_goodLuckShow".
		/// </summary>
		public void tooltip_tooltip_goodLuckShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_goodLuckShow");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_goodLuckShow"));
			}
		}
		
		/// <summary>
		/// Show half of the higherBet pair; its Hide is tooltip_tooltip_higherBetHide, further
		/// down.
		/// </summary>
		public void tooltip_tooltip_higherBetShow()
		{
			Log.Info("Sending event tooltip tooltip_higherBetShow");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetShow"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_higherBetShow".
		/// </summary>
		public void tooltip_tooltip_higherBetShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_higherBetShow");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetShow"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetShow"));
			}
		}
		
		/// <summary>
		/// Hide half of the keepSpin pair, sent through MarshalAsync.
		/// </summary>
		public void tooltip_tooltip_keepSpinHide()
		{
			Log.Info("Sending event tooltip tooltip_keepSpinHide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinHide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_keepSpinHide".
		/// </summary>
		public void tooltip_tooltip_keepSpinHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_keepSpinHide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinHide"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinHide"));
			}
		}
		
		/// <summary>
		/// Hide half of the spinToGet pair, sent through MarshalAsync.
		/// </summary>
		public void tooltip_tooltip_spinToGetHide()
		{
			Log.Info("Sending event tooltip tooltip_spinToGetHide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetHide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_spinToGetHide".
		/// </summary>
		public void tooltip_tooltip_spinToGetHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_spinToGetHide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetHide"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetHide"));
			}
		}
		
		/// <summary>
		/// Show half of the riseBet pair. "riseBet" and "higherBet" are separate event names and
		/// are not aliases of each other here.
		/// </summary>
		public void tooltip_tooltip_riseBetShow()
		{
			Log.Info("Sending event tooltip tooltip_riseBetShow");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_riseBetShow".
		/// </summary>
		public void tooltip_tooltip_riseBetShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_riseBetShow");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetShow"));
			}
		}
		
		/// <summary>
		/// Hide half of the riseBet pair.
		/// </summary>
		public void tooltip_tooltip_riseBetHide()
		{
			Log.Info("Sending event tooltip tooltip_riseBetHide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_riseBetHide".
		/// </summary>
		public void tooltip_tooltip_riseBetHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_riseBetHide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_riseBetHide"));
			}
		}
		
		/// <summary>
		/// Show half of the spinToGet pair.
		/// </summary>
		public void tooltip_tooltip_spinToGetShow()
		{
			Log.Info("Sending event tooltip tooltip_spinToGetShow");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetShow"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_spinToGetShow".
		/// </summary>
		public void tooltip_tooltip_spinToGetShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_spinToGetShow");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetShow"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_spinToGetShow"));
			}
		}
		
		/// <summary>
		/// Show half of the keepSpin pair.
		/// </summary>
		public void tooltip_tooltip_keepSpinShow()
		{
			Log.Info("Sending event tooltip tooltip_keepSpinShow");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinShow"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_keepSpinShow".
		/// </summary>
		public void tooltip_tooltip_keepSpinShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_keepSpinShow");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinShow"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_keepSpinShow"));
			}
		}
		
		/// <summary>
		/// Hide half of the diskAvailable pair.
		/// </summary>
		public void tooltip_tooltip_diskAvailableHide()
		{
			Log.Info("Sending event tooltip tooltip_diskAvailableHide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diskAvailableHide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_diskAvailableHide".
		/// </summary>
		public void tooltip_tooltip_diskAvailableHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_diskAvailableHide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diskAvailableHide"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diskAvailableHide"));
			}
		}
		
		/// <summary>
		/// Show half of the diskAvailable pair.
		/// </summary>
		public void tooltip_tooltip_diskAvailableShow()
		{
			Log.Info("Sending event tooltip tooltip_diskAvailableShow");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diskAvailableShow"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_diskAvailableShow".
		/// </summary>
		public void tooltip_tooltip_diskAvailableShow_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_diskAvailableShow");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diskAvailableShow"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_diskAvailableShow"));
			}
		}
		
		/// <summary>
		/// Hide half of the higherBet pair.
		/// </summary>
		public void tooltip_tooltip_higherBetHide()
		{
			Log.Info("Sending event tooltip tooltip_higherBetHide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetHide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_higherBetHide".
		/// </summary>
		public void tooltip_tooltip_higherBetHide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_higherBetHide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetHide"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_higherBetHide"));
			}
		}
		
		/// <summary>
		/// The only tooltip event with no Show/Hide partner; it is sent to _tooltip like the
		/// others, with no extra handling.
		/// </summary>
		public void tooltip_tooltip_empty()
		{
			Log.Info("Sending event tooltip tooltip_empty");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "tooltip_empty".
		/// </summary>
		public void tooltip_tooltip_empty_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event tooltip tooltip_empty");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
				});
			}
			else
			{
				_tooltip.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
			}
		}
		
		/// <summary>
		/// The method prefix is the field name glowPart, but the event string is "partGlow_show".
		/// Renaming the method must leave the literal as it is, because the state machine matches
		/// on the string.
		/// </summary>
		public void glowPart_partGlow_show()
		{
			Log.Info("Sending event glowPart partGlow_show");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_show"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "partGlow_show".
		/// </summary>
		public void glowPart_partGlow_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event glowPart partGlow_show");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_show"));
				});
			}
			else
			{
				_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_show"));
			}
		}
		
		/// <summary>
		/// Sends "partGlow_hide" to _glowPart, which is the node found inside _levelIndicator.
		/// </summary>
		public void glowPart_partGlow_hide()
		{
			Log.Info("Sending event glowPart partGlow_hide");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_hide"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "partGlow_hide".
		/// </summary>
		public void glowPart_partGlow_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event glowPart partGlow_hide");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_hide"));
				});
			}
			else
			{
				_glowPart.StateMachine.SendEvent(new ParamEvent<string>("partGlow_hide"));
			}
		}
		
		/// <summary>
		/// Sends "sound_play" to the state machine of _plingoBtn itself; this is separate from the
		/// button's Clicked event, which this class only listens to.
		/// </summary>
		public void plingoBtn_sound_play()
		{
			Log.Info("Sending event plingoBtn sound_play");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_plingoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "sound_play".
		/// </summary>
		public void plingoBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event plingoBtn sound_play");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_plingoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
				});
			}
			else
			{
				_plingoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		
		/// <summary>
		/// Sends "sound_stop" to _plingoBtn through MarshalAsync.
		/// </summary>
		public void plingoBtn_sound_stop()
		{
			Log.Info("Sending event plingoBtn sound_stop");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_plingoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "sound_stop".
		/// </summary>
		public void plingoBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event plingoBtn sound_stop");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_plingoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
				});
			}
			else
			{
				_plingoBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		
		/// <summary>
		/// Sends "panelDis_on" to _panelDis, the node found beneath _plingoBtn. Panel_dis is a
		/// different event on a different node.
		/// </summary>
		public void panelDis_panelDis_on()
		{
			Log.Info("Sending event panelDis panelDis_on");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_panelDis.StateMachine.SendEvent(new ParamEvent<string>("panelDis_on"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "panelDis_on".
		/// </summary>
		public void panelDis_panelDis_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelDis panelDis_on");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_panelDis.StateMachine.SendEvent(new ParamEvent<string>("panelDis_on"));
				});
			}
			else
			{
				_panelDis.StateMachine.SendEvent(new ParamEvent<string>("panelDis_on"));
			}
		}
		
		/// <summary>
		/// Sends "panelDis_off" to _panelDis through MarshalAsync.
		/// </summary>
		public void panelDis_panelDis_off()
		{
			Log.Info("Sending event panelDis panelDis_off");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_panelDis.StateMachine.SendEvent(new ParamEvent<string>("panelDis_off"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "panelDis_off".
		/// </summary>
		public void panelDis_panelDis_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event panelDis panelDis_off");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_panelDis.StateMachine.SendEvent(new ParamEvent<string>("panelDis_off"));
				});
			}
			else
			{
				_panelDis.StateMachine.SendEvent(new ParamEvent<string>("panelDis_off"));
			}
		}
		
		/// <summary>
		/// Sends "up2" to _arrowBtn. "up2" and "up" are two separate event names, so neither method
		/// stands in for the other.
		/// </summary>
		public void arrowBtn_up2()
		{
			Log.Info("Sending event arrowBtn up2");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "up2".
		/// </summary>
		public void arrowBtn_up2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up2");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
				});
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
			}
		}
		
		/// <summary>
		/// Sends "dis" to _arrowBtn only. The panel gets its own "dis" through Panel_dis.
		/// </summary>
		public void arrowBtn_dis()
		{
			Log.Info("Sending event arrowBtn dis");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart of arrowBtn_dis.
		/// </summary>
		public void arrowBtn_dis_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn dis");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
				});
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
			}
		}
		
		/// <summary>
		/// Sends "up" to _arrowBtn through MarshalAsync.
		/// </summary>
		public void arrowBtn_up()
		{
			Log.Info("Sending event arrowBtn up");
			
			ContextMarshaller.MarshalAsync(this.Game, () =>
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}
		
		/// <summary>
		/// _Sync counterpart for "up".
		/// </summary>
		public void arrowBtn_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event arrowBtn up");
				
				ContextMarshaller.Marshal(this.Game, () =>
				{
					_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		
		/// <summary>
		/// Attached to _plingoBtn.Clicked at the end of construction. It logs, then raises
		/// plingoBtnClicked only if something is subscribed, so a click with no listeners does
		/// nothing further. A subclass override that skips base stops the public event from firing.
		/// </summary>
		protected virtual void OnplingoBtnClicked()
		{
			Log.Info("plingoBtnClicked");
			
			if (plingoBtnClicked != null)
			{
				plingoBtnClicked();
			}
		}
		
		/// <summary>
		/// Same bridge for _arrowBtn.Clicked into arrowBtnClicked, with the same null check and the
		/// same effect if an override skips base.
		/// </summary>
		protected virtual void OnarrowBtnClicked()
		{
			Log.Info("arrowBtnClicked");
			
			if (arrowBtnClicked != null)
			{
				arrowBtnClicked();
			}
		}
		
		/// <summary>
		/// Removes both Clicked handlers before the base disposal, so the buttons stop calling back
		/// into this view. The null checks let Dispose run on an instance whose fields were never
		/// resolved; handlers are only attached after all lookups succeed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			 
			if (_plingoBtn != null) _plingoBtn.Clicked -= OnplingoBtnClicked;
if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;
			
			base.Dispose(disposing);
		}
	}
}
