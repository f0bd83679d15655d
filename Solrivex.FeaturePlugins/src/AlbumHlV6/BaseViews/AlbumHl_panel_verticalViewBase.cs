/*
 * Wraps an already built scene node tree as a view object that code can drive through fixed named
 * events. The constructor attaches the given root as a child, takes its bounds and looks up a
 * fixed set of named nodes under it. If any of those nodes is missing, it throws
 * ViewVerificationException. Each event method has two forms. The plain form logs and passes the
 * send to ContextMarshaller.MarshalAsync with Game. The _Sync form uses ContextMarshaller.Marshal,
 * or sends directly when marshal is false. Clicks on albumBtn and arrowBtn go through protected
 * virtual handlers to public C# events, and Dispose detaches those handlers.
 */
using System.Linq;

using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using MetroLog;
using Pulse.Text;

using Solrivex.Common.View;

#pragma warning disable CS1591
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
   /// <summary>
   /// The wrapper is itself a Node built on the same Game and ContentManager as the root it adopts.
   /// Callers and subclasses reach the inner nodes through the read-only properties, or change
   /// their state machines only through the event methods below.
   /// </summary>
   public class AlbumHl_panel_verticalViewBase : Node
   {
	  /// <summary>
	  /// One static logger is shared by every instance. Lifecycle steps log at Trace, while each
	  /// event send through the marshaller and each relayed click logs at Info.
	  /// </summary>
	  private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHl_panel_verticalViewBase");
	  /// <summary>
	  /// InitializeComponent sets this field, not the constructor body. It holds the same node
	  /// object that was passed to the constructor, and SceneRoot returns it.
	  /// </summary>
	  protected Node _root;
	  public Node SceneRoot => _root;
	  /// <summary>
	  /// Modes is looked up first and from the root. Every other lookup starts at Modes or at a
	  /// node found beneath it, so nothing else can be resolved if Modes is missing. Eight Modes_*
	  /// event pairs send to its state machine.
	  /// </summary>
	  protected Node _modes;
	  public Node Modes => _modes;
	  /// <summary>
	  /// Both tooltipPlaceholder and holder must exist directly or indirectly under Modes, or
	  /// construction fails. No event method in this class targets them; they are only exposed
	  /// through properties.
	  /// </summary>
	  protected Node _tooltipPlaceholder;
	  public Node TooltipPlaceholder => _tooltipPlaceholder;
	  protected Node _holder;
	  public Node Holder => _holder;
	  /// <summary>
	  /// The tooltip node receives six show_game_* events and one hide_albumTooltip event. It is
	  /// also the starting point for the tooltipCardsTxt lookup.
	  /// </summary>
	  protected Node _tooltip;
	  public Node Tooltip => _tooltip;
	  /// <summary>
	  /// This text node is searched for from tooltip, not from Modes. Moving it out from under
	  /// tooltip in the scene therefore fails verification.
	  /// </summary>
	  protected BitmapTextNode _tooltipCardsTxt;
	  public BitmapTextNode TooltipCardsTxt => _tooltipCardsTxt;
	  /// <summary>
	  /// The btnAnim state machine takes the anim and empty events. It is a sibling lookup under
	  /// Modes, separate from btnStates, even though btnStates also accepts an anim event.
	  /// </summary>
	  protected Node _btnAnim;
	  public Node BtnAnim => _btnAnim;
	  /// <summary>
	  /// btnStates is the parent scope for the albumBtn lookup and takes its own anim and regular
	  /// events. Sending anim here does not send anim to btnAnim.
	  /// </summary>
	  protected Node _btnStates;
	  public Node BtnStates => _btnStates;
	  /// <summary>
	  /// The album button is resolved as a ButtonNode. Its Clicked event is wired to
	  /// OnalbumBtnClicked, its state machine accepts dis and up, and it is the search root for
	  /// indicator.
	  /// </summary>
	  protected ButtonNode _albumBtn;
	  public ButtonNode AlbumBtn => _albumBtn;
	  /// <summary>
	  /// The indicator is found by searching from albumBtn, three lookups below Modes. It takes
	  /// four events: add, show_static, show and hide. Its hide is a separate event from the hide
	  /// sent to Modes.
	  /// </summary>
	  protected Node _indicator;
	  public Node Indicator => _indicator;
	  /// <summary>
	  /// This is the text node searched for from indicator. The property that exposes it is simply
	  /// named Value; it returns the node itself, not any text or number.
	  /// </summary>
	  protected BitmapTextNode _value;
	  public BitmapTextNode Value => _value;
	  /// <summary>
	  /// timerBGStates accepts four events: timer_show, timer_static, timer_hide and
	  /// timer_static_hide. It is the search root for timerStates.
	  /// </summary>
	  protected Node _timerBGStates;
	  public Node TimerBGStates => _timerBGStates;
	  /// <summary>
	  /// timerStates is found from timerBGStates and takes last_day_timer and default_timer. Its
	  /// state machine is separate from the background one, so switching one leaves the other
	  /// unchanged.
	  /// </summary>
	  protected Node _timerStates;
	  public Node TimerStates => _timerStates;
	  /// <summary>
	  /// The timer text is found by searching from timerStates, which itself comes from
	  /// timerBGStates. All three nodes must be present for construction to succeed.
	  /// </summary>
	  protected BitmapTextNode _timerTxt;
	  public BitmapTextNode TimerTxt => _timerTxt;
	  /// <summary>
	  /// The arrow button is resolved as a ButtonNode under Modes. Its Clicked event is wired to
	  /// OnarrowBtnClicked, and its state machine takes up, up2 and dis.
	  /// </summary>
	  protected ButtonNode _arrowBtn;
	  public ButtonNode ArrowBtn => _arrowBtn;

      /// <summary>
      /// Evaluating root.Game in the base call throws NullReferenceException for a null root before
      /// any of the body runs. Otherwise the wrapper is built on the root's Game and
      /// ContentManager.
      /// </summary>
      public AlbumHl_panel_verticalViewBase(Node root)
         :base(root.Game, root.ContentManager)
      {
         Log.Trace($"Constructor");

         // The wrapper takes the root's bounding rectangle as its own before the root is attached.
         // Without this step it would start with whatever bounds the base Node constructor gave
         // it.
         BoundingRect = root.BoundingRect;
         // The root is added as a child before verification runs. If InitializeComponent then
         // throws, the root has already been attached to this wrapper.
         AddChild(root);
         // This call throws ViewVerificationException at the first node it cannot find. Click
         // handlers are subscribed only after every lookup succeeds, so a failed construction
         // leaves neither button with a handler from this view.
         InitializeComponent(root);
      }

      /// <summary>
      /// This override only adds a Trace log before calling base. A subclass that overrides it
      /// again should call base as well, or the base Node initialization is skipped.
      /// </summary>
      protected override void OnInitialize()
      {
         Log.Trace($"OnInitialize");
         base.OnInitialize();
      }

      /// <summary>
      /// Like OnInitialize, this only adds a Trace log around the base call. Dropping
      /// base.OnDeinitialize in an override skips the base teardown.
      /// </summary>
      protected override void OnDeinitialize()
      {
         Log.Trace($"OnDeinitialize");
         base.OnDeinitialize();
      }

      /// <summary>
      /// Each lookup starts from a node found earlier, so the order is fixed: a parent's lookup
      /// must run before its children's. Each found node is null-checked right away. For example,
      /// if albumBtn is missing, _modes through _btnStates are set and the exception text is "Can
      /// not find field _albumBtn". _indicator, _value, the timer fields and _arrowBtn then stay
      /// null, and no Clicked handler is added.
      /// </summary>
      private void InitializeComponent(Node root)
      {
         _root = root;

         //Modes
         _modes = _root.BfSearch<Node>("Modes");
         if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
         //tooltipPlaceholder
         _tooltipPlaceholder = _modes.BfSearch<Node>("tooltipPlaceholder");
         if (_tooltipPlaceholder == null) throw new ViewVerificationException("Can not find field _tooltipPlaceholder");
         //holder
         _holder = _modes.BfSearch<Node>("holder");
         if (_holder == null) throw new ViewVerificationException("Can not find field _holder");
         //tooltip
         _tooltip = _modes.BfSearch<Node>("tooltip");
         if (_tooltip == null) throw new ViewVerificationException("Can not find field _tooltip");
         //tooltipCardsTxt
         _tooltipCardsTxt = _tooltip.BfSearch<BitmapTextNode>("tooltipCardsTxt");
         if (_tooltipCardsTxt == null) throw new ViewVerificationException("Can not find field _tooltipCardsTxt");
         //btnAnim
         _btnAnim = _modes.BfSearch<Node>("btnAnim");
         if (_btnAnim == null) throw new ViewVerificationException("Can not find field _btnAnim");
         //btnStates
         _btnStates = _modes.BfSearch<Node>("btnStates");
         if (_btnStates == null) throw new ViewVerificationException("Can not find field _btnStates");
         //albumBtn
         _albumBtn = _btnStates.BfSearch<ButtonNode>("albumBtn");
         if (_albumBtn == null) throw new ViewVerificationException("Can not find field _albumBtn");
         //indicator
         _indicator = _albumBtn.BfSearch<Node>("indicator");
         if (_indicator == null) throw new ViewVerificationException("Can not find field _indicator");
         //value
         _value = _indicator.BfSearch<BitmapTextNode>("value");
         if (_value == null) throw new ViewVerificationException("Can not find field _value");
         //timerBGStates
         _timerBGStates = _modes.BfSearch<Node>("timerBGStates");
         if (_timerBGStates == null) throw new ViewVerificationException("Can not find field _timerBGStates");
         //timerStates
         _timerStates = _timerBGStates.BfSearch<Node>("timerStates");
         if (_timerStates == null) throw new ViewVerificationException("Can not find field _timerStates");
         //timerTxt
         _timerTxt = _timerStates.BfSearch<BitmapTextNode>("timerTxt");
         if (_timerTxt == null) throw new ViewVerificationException("Can not find field _timerTxt");
         //arrowBtn
         _arrowBtn = _modes.BfSearch<ButtonNode>("arrowBtn");
         if (_arrowBtn == null) throw new ViewVerificationException("Can not find field _arrowBtn");

         //Add event handlers
         _albumBtn.Clicked += OnalbumBtnClicked;
         _arrowBtn.Clicked += OnarrowBtnClicked;
      }

      // Event "Modes_hide"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is hide
      public void Modes_hide()
      {
         // The asynchronous form logs first, then passes a lambda to MarshalAsync along with Game.
         // The lambda reads _modes when it runs, not when this method is called. A subclass that
         // reassigns the protected field in between therefore redirects the event.
         Log.Info("Sending event Modes hide");
         // Each send creates a new ParamEvent<string> whose only content is the event name. None
         // of these methods pass any other data to the state machine.
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            // The literal must match the event name the Modes state machine expects. The same text
            // also appears in the log line and in the _Sync form, so renaming it means editing all
            // of them.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
         });
      }

      /// <summary>
      /// When marshal is true, which is the default, this logs and passes the send to
      /// ContextMarshaller.Marshal instead of MarshalAsync. When marshal is false, the event goes
      /// straight to the state machine on the calling thread. For example, Modes_hide_Sync(false)
      /// calls SendEvent before returning and writes no log line.
      /// </summary>
      public void Modes_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
         }
         else
         {
            // This direct path skips both the marshaller and the Info log. It is the only way in
            // this class to send an event without any ContextMarshaller call.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
         }
      }

      // Event "Modes_minimize_bonus"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is minimize_bonus
      public void Modes_minimize_bonus()
      {
         // minimize_bonus goes to Modes, as does hide. Which state results depends on the scene's
         // Modes state machine; this method sends the name regardless of the current state.
         Log.Info("Sending event Modes minimize_bonus");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
         });
      }

      /// <summary>
      /// The _Sync form sends the same minimize_bonus text as the asynchronous one. The two differ
      /// only in which marshaller call is used, and in the option to bypass marshalling.
      /// </summary>
      public void Modes_minimize_bonus_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes minimize_bonus");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
            });
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus"));
         }
      }

      // Event "Modes_minimize"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is minimize
      public void Modes_minimize()
      {
         // minimize is a distinct event name from minimize_bonus. Sending one does not imply the
         // other.
         Log.Info("Sending event Modes minimize");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
         });
      }

      /// <summary>
      /// With the default marshal value of true, this logs the same text as Modes_minimize. A log
      /// line alone therefore does not show which of the two methods sent the event.
      /// </summary>
      public void Modes_minimize_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes minimize");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
            });
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize"));
         }
      }

      // Event "Modes_minimize_to_minimize_bonus"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is minimize_to_minimize_bonus
      public void Modes_minimize_to_minimize_bonus()
      {
         // minimize_to_minimize_bonus is a single event name of its own. It is not a sequence of
         // minimize followed by minimize_bonus.
         Log.Info("Sending event Modes minimize_to_minimize_bonus");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
         });
      }

      /// <summary>
      /// The reverse name, minimize_bonus_to_minimize, is sent by a separate pair further down.
      /// Each direction has its own literal.
      /// </summary>
      public void Modes_minimize_to_minimize_bonus_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes minimize_to_minimize_bonus");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
            });
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_to_minimize_bonus"));
         }
      }

      // Event "Modes_maximize"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is maximize
      public void Modes_maximize()
      {
         // maximize pairs with minimize by name, but this class applies no rule linking the two.
         // Any sequence of calls is passed to the state machine unchanged.
         Log.Info("Sending event Modes maximize");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
         });
      }

      /// <summary>
      /// When marshal is false, maximize reaches Modes on the calling thread. When it is true, it
      /// goes through Marshal with Game, as in every other _Sync method here.
      /// </summary>
      public void Modes_maximize_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes maximize");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
            });
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize"));
         }
      }

      // Event "Modes_maximize_bonus"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is maximize_bonus
      public void Modes_maximize_bonus()
      {
         // maximize_bonus is the bonus counterpart sent to the same Modes node. Like every event
         // here, it carries no payload beyond its name.
         Log.Info("Sending event Modes maximize_bonus");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
         });
      }

      /// <summary>
      /// This mirrors Modes_maximize_bonus; the only difference is the choice of Marshal or the
      /// direct call.
      /// </summary>
      public void Modes_maximize_bonus_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes maximize_bonus");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
            });
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("maximize_bonus"));
         }
      }

      // Event "Modes_minimize_bonus_to_minimize"
      // Arguments:
      // (no arguments)
      public void Modes_minimize_bonus_to_minimize()
      {
         // minimize_bonus_to_minimize reverses minimize_to_minimize_bonus. Both reach the same
         // Modes state machine.
         Log.Info("Sending event Modes minimize_bonus_to_minimize");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
         });
      }

      /// <summary>
      /// Only the string differs from the other Modes _Sync methods. Each of them reads _modes at
      /// the moment it sends.
      /// </summary>
      public void Modes_minimize_bonus_to_minimize_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes minimize_bonus_to_minimize");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
            });
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("minimize_bonus_to_minimize"));
         }
      }

      // Event "Modes_default"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is default
      public void Modes_default()
      {
         // default is the eighth and last event this class sends to Modes. Here it is just a
         // string, not a C# keyword.
         Log.Info("Sending event Modes default");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
         });
      }

      /// <summary>
      /// Modes_default_Sync(false) resets nothing in this class itself; it only hands the default
      /// event name to the state machine.
      /// </summary>
      public void Modes_default_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event Modes default");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
            });
         }
         else
         {
            _modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
         }
      }

      // Event "tooltip_show_game_betHigherTooltip"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show_game_betHigherTooltip
      public void tooltip_show_game_betHigherTooltip()
      {
         // The tooltip events go to the tooltip node's own state machine, not to Modes. This is
         // the first of six show_game_* events.
         Log.Info("Sending event tooltip show_game_betHigherTooltip");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip"));
         });
      }

      /// <summary>
      /// As with the other _Sync methods, the lambda reads _tooltip when it executes. A null field
      /// at that time throws NullReferenceException inside the marshalled call.
      /// </summary>
      public void tooltip_show_game_betHigherTooltip_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event tooltip show_game_betHigherTooltip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip"));
            });
         }
         else
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_betHigherTooltip"));
         }
      }

      // Event "tooltip_show_game_raiseBetTooltip"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show_game_raiseBetTooltip
      public void tooltip_show_game_raiseBetTooltip()
      {
         // raiseBetTooltip is a separate event name from betHigherTooltip, even though both target
         // the same tooltip node.
         Log.Info("Sending event tooltip show_game_raiseBetTooltip");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
         });
      }

      /// <summary>
      /// The log text and the event literal are written out separately here and in the asynchronous
      /// form, so all of them must be kept in step.
      /// </summary>
      public void tooltip_show_game_raiseBetTooltip_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event tooltip show_game_raiseBetTooltip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
            });
         }
         else
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_raiseBetTooltip"));
         }
      }

      // Event "tooltip_show_game_packsAwaitTooltip"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show_game_packsAwaitTooltip
      public void tooltip_show_game_packsAwaitTooltip()
      {
         // packsAwaitTooltip is another show event for the tooltip node. This method changes no
         // text in tooltipCardsTxt.
         Log.Info("Sending event tooltip show_game_packsAwaitTooltip");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_packsAwaitTooltip"));
         });
      }

      /// <summary>
      /// When marshal is false, the event is sent on the calling thread and no Info line is logged.
      /// </summary>
      public void tooltip_show_game_packsAwaitTooltip_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event tooltip show_game_packsAwaitTooltip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_packsAwaitTooltip"));
            });
         }
         else
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_packsAwaitTooltip"));
         }
      }

      // Event "tooltip_show_game_spinTooltip"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show_game_spinTooltip
      public void tooltip_show_game_spinTooltip()
      {
         // spinTooltip is the fourth show_game_* event. The state machine decides how it interacts
         // with a tooltip that is already showing.
         Log.Info("Sending event tooltip show_game_spinTooltip");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
         });
      }

      /// <summary>
      /// Only the event literal distinguishes this method from the other tooltip _Sync methods.
      /// </summary>
      public void tooltip_show_game_spinTooltip_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event tooltip show_game_spinTooltip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
            });
         }
         else
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_spinTooltip"));
         }
      }

      // Event "tooltip_show_game_cardsAvailableTooltip"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show_game_cardsAvailableTooltip
      public void tooltip_show_game_cardsAvailableTooltip()
      {
         // cardsAvailableTooltip is sent to tooltip, the node that is also the parent scope for
         // tooltipCardsTxt. Any text to display must be set on TooltipCardsTxt separately.
         Log.Info("Sending event tooltip show_game_cardsAvailableTooltip");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_cardsAvailableTooltip"));
         });
      }

      /// <summary>
      /// The default marshal value of true routes the send through ContextMarshaller.Marshal with
      /// Game.
      /// </summary>
      public void tooltip_show_game_cardsAvailableTooltip_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event tooltip show_game_cardsAvailableTooltip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_cardsAvailableTooltip"));
            });
         }
         else
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_cardsAvailableTooltip"));
         }
      }

      // Event "tooltip_show_game_goodLuckTooltip"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show_game_goodLuckTooltip
      public void tooltip_show_game_goodLuckTooltip()
      {
         // goodLuckTooltip is the sixth and last show_game_* event for the tooltip node.
         Log.Info("Sending event tooltip show_game_goodLuckTooltip");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
         });
      }

      /// <summary>
      /// The direct branch calls SendEvent on _tooltip immediately, bypassing both the marshaller
      /// and the log.
      /// </summary>
      public void tooltip_show_game_goodLuckTooltip_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event tooltip show_game_goodLuckTooltip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
            });
         }
         else
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("show_game_goodLuckTooltip"));
         }
      }

      // Event "tooltip_hide_albumTooltip"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is hide_albumTooltip
      public void tooltip_hide_albumTooltip()
      {
         // hide_albumTooltip is the only hide event for the tooltip node. It is unrelated to the
         // hide events sent to Modes and indicator.
         Log.Info("Sending event tooltip hide_albumTooltip");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip"));
         });
      }

      /// <summary>
      /// The same tooltip state machine receives this event whichever marshalling path is chosen.
      /// </summary>
      public void tooltip_hide_albumTooltip_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event tooltip hide_albumTooltip");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip"));
            });
         }
         else
         {
            _tooltip.StateMachine.SendEvent(new ParamEvent<string>("hide_albumTooltip"));
         }
      }

      // Event "btnAnim_anim"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is anim
      public void btnAnim_anim()
      {
         // btnAnim and btnStates both accept an event named anim. This method sends it only to
         // btnAnim.
         Log.Info("Sending event btnAnim anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
         });
      }

      /// <summary>
      /// When marshal is true, the send goes through Marshal. When it is false, it goes straight to
      /// _btnAnim's state machine.
      /// </summary>
      public void btnAnim_anim_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event btnAnim anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            });
         }
         else
         {
            _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("anim"));
         }
      }

      // Event "btnAnim_empty"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is empty
      public void btnAnim_empty()
      {
         // empty is the second and last event that btnAnim accepts in this class.
         Log.Info("Sending event btnAnim empty");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
         });
      }

      /// <summary>
      /// The direct branch writes no log line, so an empty event sent with marshal set to false
      /// leaves no Info trace.
      /// </summary>
      public void btnAnim_empty_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event btnAnim empty");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            });
         }
         else
         {
            _btnAnim.StateMachine.SendEvent(new ParamEvent<string>("empty"));
         }
      }

      // Event "btnStates_anim"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is anim
      public void btnStates_anim()
      {
         // This anim goes to btnStates, the parent of albumBtn, not to btnAnim.
         Log.Info("Sending event btnStates anim");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _btnStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
         });
      }

      /// <summary>
      /// Only the target node differs from btnAnim_anim_Sync; the event text is the same.
      /// </summary>
      public void btnStates_anim_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event btnStates anim");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _btnStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            });
         }
         else
         {
            _btnStates.StateMachine.SendEvent(new ParamEvent<string>("anim"));
         }
      }

      // Event "btnStates_regular"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is regular
      public void btnStates_regular()
      {
         // regular is the other event btnStates accepts here. This class enforces no pairing with
         // anim.
         Log.Info("Sending event btnStates regular");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _btnStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
         });
      }

      /// <summary>
      /// Sends regular either through the marshaller or directly, depending on marshal.
      /// </summary>
      public void btnStates_regular_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event btnStates regular");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _btnStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
            });
         }
         else
         {
            _btnStates.StateMachine.SendEvent(new ParamEvent<string>("regular"));
         }
      }

      // Event "albumBtn_dis"
      // Arguments:
      // (no arguments)
      public void albumBtn_dis()
      {
         // albumBtn and arrowBtn both accept dis and up. Each method targets only the button whose
         // name it carries.
         Log.Info("Sending event albumBtn dis");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
         });
      }

      /// <summary>
      /// Sending dis changes only the button's state machine. The Clicked subscription made in
      /// InitializeComponent stays attached.
      /// </summary>
      public void albumBtn_dis_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event albumBtn dis");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
         }
         else
         {
            _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
         }
      }

      // Event "albumBtn_up"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is up
      public void albumBtn_up()
      {
         // up goes to albumBtn's state machine. The arrow button has separate up and up2 methods.
         Log.Info("Sending event albumBtn up");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
         });
      }

      /// <summary>
      /// The only target of this method is _albumBtn's state machine.
      /// </summary>
      public void albumBtn_up_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event albumBtn up");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
            });
         }
         else
         {
            _albumBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
         }
      }

      // Event "indicator_add"
      // Arguments:
      // (no arguments)
      public void indicator_add()
      {
         // The indicator sits under albumBtn, and add changes only the indicator's state machine.
         // It does not change the text of Value.
         Log.Info("Sending event indicator add");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("add"));
         });
      }

      /// <summary>
      /// When marshal is false, add reaches the indicator on the calling thread without being
      /// logged.
      /// </summary>
      public void indicator_add_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event indicator add");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _indicator.StateMachine.SendEvent(new ParamEvent<string>("add"));
            });
         }
         else
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("add"));
         }
      }

      // Event "indicator_show_static"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show_static
      public void indicator_show_static()
      {
         // show_static and show are separate event names for the indicator.
         Log.Info("Sending event indicator show_static");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
         });
      }

      /// <summary>
      /// The same show_static string is sent through either path.
      /// </summary>
      public void indicator_show_static_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event indicator show_static");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
            });
         }
         else
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("show_static"));
         }
      }

      // Event "indicator_hide"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is hide
      public void indicator_hide()
      {
         // This hide goes to indicator, not to Modes, even though the event name is the same.
         Log.Info("Sending event indicator hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
         });
      }

      /// <summary>
      /// Uses the same indicator target as the other indicator methods, so it needs the indicator
      /// node found during construction.
      /// </summary>
      public void indicator_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event indicator hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            });
         }
         else
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("hide"));
         }
      }

      // Event "indicator_show"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is show
      public void indicator_show()
      {
         // show is the fourth indicator event in this class.
         Log.Info("Sending event indicator show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
         });
      }

      /// <summary>
      /// The direct path calls SendEvent on _indicator before this method returns.
      /// </summary>
      public void indicator_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event indicator show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
            });
         }
         else
         {
            _indicator.StateMachine.SendEvent(new ParamEvent<string>("show"));
         }
      }

      // Event "timerBGStates_timer_hide"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is timer_hide
      public void timerBGStates_timer_hide()
      {
         // The timer background events go to timerBGStates. The inner timerStates node has its own
         // separate events.
         Log.Info("Sending event timerBGStates timer_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
         });
      }

      /// <summary>
      /// When marshal is true, this logs and marshals the send. When it is false, it sends
      /// immediately without logging.
      /// </summary>
      public void timerBGStates_timer_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event timerBGStates timer_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
            });
         }
         else
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_hide"));
         }
      }

      // Event "timerBGStates_timer_static_hide"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is timer_static_hide
      public void timerBGStates_timer_static_hide()
      {
         // timer_static_hide is a distinct name from timer_hide and timer_static.
         Log.Info("Sending event timerBGStates timer_static_hide");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
         });
      }

      /// <summary>
      /// Only the literal differs from the other timerBGStates _Sync methods.
      /// </summary>
      public void timerBGStates_timer_static_hide_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event timerBGStates timer_static_hide");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
            });
         }
         else
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static_hide"));
         }
      }

      // Event "timerBGStates_timer_show"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is timer_show
      public void timerBGStates_timer_show()
      {
         // timer_show changes only the background state machine. The text of TimerTxt must be set
         // separately.
         Log.Info("Sending event timerBGStates timer_show");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
         });
      }

      /// <summary>
      /// timer_show reaches timerBGStates through the marshaller, or directly when marshal is
      /// false.
      /// </summary>
      public void timerBGStates_timer_show_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event timerBGStates timer_show");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
            });
         }
         else
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_show"));
         }
      }

      // Event "timerBGStates_timer_static"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is timer_static
      public void timerBGStates_timer_static()
      {
         // timer_static is the fourth and last timerBGStates event here.
         Log.Info("Sending event timerBGStates timer_static");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
         });
      }

      /// <summary>
      /// The direct branch bypasses both the marshaller and the Info log.
      /// </summary>
      public void timerBGStates_timer_static_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event timerBGStates timer_static");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
            });
         }
         else
         {
            _timerBGStates.StateMachine.SendEvent(new ParamEvent<string>("timer_static"));
         }
      }

      // Event "timerStates_last_day_timer"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is last_day_timer
      public void timerStates_last_day_timer()
      {
         // last_day_timer goes to the inner timerStates node, which is found from timerBGStates.
         Log.Info("Sending event timerStates last_day_timer");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
         });
      }

      /// <summary>
      /// Sends last_day_timer to timerStates through either path.
      /// </summary>
      public void timerStates_last_day_timer_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event timerStates last_day_timer");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
            });
         }
         else
         {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("last_day_timer"));
         }
      }

      // Event "timerStates_default_timer"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is default_timer
      public void timerStates_default_timer()
      {
         // default_timer is the other timerStates event. It is unrelated to the default event sent
         // to Modes.
         Log.Info("Sending event timerStates default_timer");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
         });
      }

      /// <summary>
      /// When marshal is false, default_timer is sent on the calling thread.
      /// </summary>
      public void timerStates_default_timer_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event timerStates default_timer");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
            });
         }
         else
         {
            _timerStates.StateMachine.SendEvent(new ParamEvent<string>("default_timer"));
         }
      }

      // Event "arrowBtn_up2"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is up2
      public void arrowBtn_up2()
      {
         // up2 exists only for the arrow button; albumBtn has no such event here.
         Log.Info("Sending event arrowBtn up2");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
         });
      }

      /// <summary>
      /// Only the literal and the log text differ from arrowBtn_up_Sync.
      /// </summary>
      public void arrowBtn_up2_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event arrowBtn up2");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
            });
         }
         else
         {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up2"));
         }
      }

      // Event "arrowBtn_dis"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is dis
      public void arrowBtn_dis()
      {
         // This dis goes to arrowBtn alone; albumBtn_dis handles the album button.
         Log.Info("Sending event arrowBtn dis");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
         });
      }

      /// <summary>
      /// The arrow button keeps its Clicked subscription whichever state event is sent.
      /// </summary>
      public void arrowBtn_dis_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event arrowBtn dis");
            Pulse.ContextMarshaller.Marshal(Game, () =>
            {
               _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            });
         }
         else
         {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("dis"));
         }
      }

      // Event "arrowBtn_up"
      // Arguments:
      // (no arguments)
      // Description:
      // Events sent from code when transition is up
      public void arrowBtn_up()
      {
         // up is the third of the three arrowBtn events.
         Log.Info("Sending event arrowBtn up");
         Pulse.ContextMarshaller.MarshalAsync(Game, () =>
         {
            _arrowBtn.StateMachine.SendEvent(new ParamEvent<string>("up"));
         });
      }

      /// <summary>
      /// This is the last event method pair. It follows the same marshal rules as the rest.
      /// </summary>
      public void arrowBtn_up_Sync(bool marshal = true)
      {
         if (marshal)
         {
            Log.Info("Sending event arrowBtn up");
            Pulse.ContextMarshaller.Marshal(Game, () =>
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
      /// This is a field-like C# event, null until someone subscribes. Subscribers get no
      /// arguments, only the notice that the button was clicked.
      /// </summary>
      public event System.Action albumBtnClicked;
      /// <summary>
      /// This is subscribed to _albumBtn.Clicked in InitializeComponent. A subclass that overrides
      /// it without calling base skips both the log line and the albumBtnClicked event.
      /// </summary>
      protected virtual void OnalbumBtnClicked()
      {
         Log.Info("albumBtnClicked");
         // The null check is needed because invoking an event with no subscribers throws
         // NullReferenceException.
         if(albumBtnClicked != null)
         {
            albumBtnClicked();
         }
      }

      /// <summary>
      /// This works the same way as albumBtnClicked, but is raised only by clicks on arrowBtn.
      /// </summary>
      public event System.Action arrowBtnClicked;
      /// <summary>
      /// This is subscribed to _arrowBtn.Clicked during construction and detached in Dispose.
      /// </summary>
      protected virtual void OnarrowBtnClicked()
      {
         Log.Info("arrowBtnClicked");
         // Without this check, a click with no arrowBtnClicked subscribers would throw.
         if(arrowBtnClicked != null)
         {
            arrowBtnClicked();
         }
      }

      /// <summary>
      /// The handlers are detached before base disposal, so the buttons' Clicked events no longer
      /// call into this view.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         Log.Trace($"Dispose");

         //Remove event handlers
         if (_albumBtn != null) _albumBtn.Clicked -= OnalbumBtnClicked;
         // The null checks cover a view whose button fields were never set, for example after
         // lookups stopped at an earlier missing node.
         if (_arrowBtn != null) _arrowBtn.Clicked -= OnarrowBtnClicked;

         // base.Dispose runs only after both handlers are detached, passing the same disposing
         // flag.
         base.Dispose(disposing);
      }
   }
}
#pragma warning restore CS1591
