/*
 * Wraps a loaded popup scene. The constructor adopts the given root node as a child, then finds
 * each named node beneath it, and throws ViewVerificationException if any node is missing. Clicks
 * on the close button, the share checkbox and the OK button pass through virtual handlers to
 * public events. Paired methods push fixed string events into the state machines of the modes,
 * close, share, OK and grand prize controller nodes, either through ContextMarshaller or directly.
 * Dispose removes the three click subscriptions before the base class disposes.
 */
#pragma warning disable
using System;
using System.Diagnostics;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using Solrivex.Common;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.Dice.BaseViews
{
	/// <summary>Base class for DicePopupsroundGrandPrizePopup scene</summary>
	public class DicePopupsroundGrandPrizePopupViewBase : Pulse.Scene.Node
	{
		/// <summary>
		/// Root node passed to the constructor. Every other node field is found by a search that
		/// starts at this node or below it.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _modes;
		protected Pulse.Scene.ButtonNode _closeBtn;
		protected Pulse.Scene.CheckBoxNode _shareChb;
		protected Pulse.Scene.ButtonNode _okBtn;
		/// <summary>
		/// Looked up under _okBtn rather than under _modes, so it must sit beneath the OK button in
		/// the scene.
		/// </summary>
		protected Pulse.Scene.ProgressBarNode _btn_progress;
		protected Pulse.Scene.Node _yetiHolder;
		/// <summary>
		/// Search root for _itemFieldSize, _grandPrizeTxt and _bgFieldSize.
		/// </summary>
		protected Pulse.Scene.Node _grandPrizeController;
		/// <summary>
		/// Found under _grandPrizeController and then searched in turn for _amount and
		/// _boosterHolder, so the scene must keep that nesting.
		/// </summary>
		protected Pulse.Scene.Node _itemFieldSize;
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Pulse.Scene.Node _boosterHolder;
		protected Pulse.Scene.BitmapTextNode _grandPrizeTxt;
		protected Pulse.Scene.Node _bgFieldSize;

		/// <summary>Access to SceneRoot node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.Node SceneRoot { get { return _root; } }
		/// <summary>Access to Modes node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.Node Modes { get { return _modes; } }
		/// <summary>Access to CloseBtn node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.ButtonNode CloseBtn { get { return _closeBtn; } }
		/// <summary>Access to ShareChb node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.CheckBoxNode ShareChb { get { return _shareChb; } }
		/// <summary>Access to OkBtn node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.ButtonNode OkBtn { get { return _okBtn; } }
		/// <summary>Access to Btn_progress node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.ProgressBarNode Btn_progress { get { return _btn_progress; } }
		/// <summary>Access to YetiHolder node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.Node YetiHolder { get { return _yetiHolder; } }
		/// <summary>Access to GrandPrizeController node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.Node GrandPrizeController { get { return _grandPrizeController; } }
		/// <summary>Access to ItemFieldSize node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.Node ItemFieldSize { get { return _itemFieldSize; } }
		/// <summary>Access to Amount node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.BitmapTextNode Amount { get { return _amount; } }
		/// <summary>Access to BoosterHolder node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.Node BoosterHolder { get { return _boosterHolder; } }
		/// <summary>Access to GrandPrizeTxt node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.BitmapTextNode GrandPrizeTxt { get { return _grandPrizeTxt; } }
		/// <summary>Access to BgFieldSize node of DicePopupsroundGrandPrizePopup</summary>
		public Pulse.Scene.Node BgFieldSize { get { return _bgFieldSize; } }

		/// <summary>Triggers when button closeBtn is clicked</summary>
		public event Action closeBtnClicked;
		/// <summary>Triggers when button ShareChb is clicked</summary>
		public event Action ShareChbClicked;
		/// <summary>Triggers when button okBtn is clicked</summary>
		public event Action okBtnClicked;

		/// <summary>
		/// Node names passed to BfSearch during initialization. If one of these changes without the
		/// matching node being renamed in the scene, construction throws ViewVerificationException.
		/// </summary>
		public readonly string SceneRootName = "Root";
		public readonly string ModesName = "Modes";
		public readonly string CloseBtnName = "closeBtn";
		public readonly string ShareChbName = "ShareChb";
		public readonly string OkBtnName = "okBtn";
		public readonly string BtnProgressName = "btn_progress";
		public readonly string YetiHolderName = "yetiHolder";
		public readonly string GrandPrizeControllerName = "grandPrizeController";
		public readonly string ItemFieldSizeName = "itemFieldSize";
		public readonly string AmountName = "amount";
		public readonly string BoosterHolderName = "boosterHolder";
		public readonly string GrandPrizeTxtName = "grandPrizeTxt";
		public readonly string BgFieldSizeName = "bgFieldSize";
		/// <summary>
		/// Equals the length of Popup0Collection. Filling PopupFormat with an entry of that array
		/// gives a state name: index 1, "show", gives "popup_show", the same text as
		/// PopupShowState.
		/// </summary>
		public readonly int Popup0Count = 3;
		public readonly string PopupFormat = "popup_{0}";
		/// <summary>
		/// Matches the two entries of Sound0Collection. Filling SoundFormat with "stop" gives
		/// "sound_stop", which matches SoundStopState.
		/// </summary>
		public readonly int Sound0Count = 2;
		public readonly string SoundFormat = "sound_{0}";
		/// <summary>
		/// Filling GrandPrizeControllerFormat with "booster" gives "grandPrizeController_booster",
		/// the event the grand prize controller booster methods send.
		/// </summary>
		public readonly int GrandPrizeController0Count = 2;
		public readonly string GrandPrizeControllerFormat = "grandPrizeController_{0}";
		/// <summary>
		/// Static, so one array serves every instance of the class, unlike the per-instance
		/// readonly strings above.
		/// </summary>
		public static readonly string[] Popup0Collection = new string[]{"hide","show","empty"};
		public static readonly string[] Sound0Collection = new string[]{"play","stop"};
		public static readonly string[] GrandPrizeController0Collection = new string[]{"booster","default"};

		/// <summary>
		/// Full event names. The sending methods below write the same text as literals instead of
		/// reading these fields, so editing a field here does not change what is sent.
		/// </summary>
		public readonly string PopupHideState = "popup_hide";
		public readonly string PopupShowState = "popup_show";
		public readonly string PopupEmptyState = "popup_empty";
		public readonly string SoundPlayState = "sound_play";
		public readonly string SoundStopState = "sound_stop";
		/// <summary>
		/// Unlike the other names, "up" and "hide" have no prefix. These are the events the
		/// ShareChb methods send to the checkbox.
		/// </summary>
		public readonly string UpState = "up";
		public readonly string HideState = "hide";
		public readonly string GrandPrizeControllerBoosterState = "grandPrizeController_booster";
		public readonly string GrandPrizeControllerDefaultState = "grandPrizeController_default";

		/// <summary>
		/// One static logger shared by all instances. Trace marks lifecycle steps; Info marks sent
		/// events and clicks.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<DicePopupsroundGrandPrizePopupViewBase>();

		/// <summary>Injects the root of DicePopupsroundGrandPrizePopup view and initializes DicePopupsroundGrandPrizePopup view properties and events</summary> 
		public DicePopupsroundGrandPrizePopupViewBase(Pulse.Scene.Node root) : base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");

			// Runs after the base constructor call, which reads root.Game, so a null root has
			// already failed there with NullReferenceException. The view takes the root's bounds,
			// so it reports the same rectangle as the scene it wraps.
			this.BoundingRect = root.BoundingRect;
			// The supplied root becomes a child of this view node, while the node lookups that
			// follow start from root itself.
			AddChild(root);
			// Finds and checks every node field, then subscribes to the three Clicked events. A
			// missing node throws here, so no half-initialized view is returned.
			InitializeComponent(root);
		}

		/// <summary>
		/// Adds only a trace line and leaves all real initialization to the base class.
		/// </summary>
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		}

		/// <summary>
		/// Adds only a trace line and leaves teardown to the base class. Click subscriptions are
		/// removed in Dispose, not here.
		/// </summary>
		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		}

		/// <summary>Finds and implements DicePopupsroundGrandPrizePopup view properties and events</summary>
		private  void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Pulse.Scene.Node>(ModesName);
			if(ReferenceEquals(_modes, null))
				throw new ViewVerificationException("Can not find field " + "_modes");
			_closeBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>(CloseBtnName);
			if(ReferenceEquals(_closeBtn, null))
				throw new ViewVerificationException("Can not find field " + "_closeBtn");
			_shareChb = _modes.BfSearch<Pulse.Scene.CheckBoxNode>(ShareChbName);
			if(ReferenceEquals(_shareChb, null))
				throw new ViewVerificationException("Can not find field " + "_shareChb");
			_okBtn = _modes.BfSearch<Pulse.Scene.ButtonNode>(OkBtnName);
			if(ReferenceEquals(_okBtn, null))
				throw new ViewVerificationException("Can not find field " + "_okBtn");
			_btn_progress = _okBtn.BfSearch<Pulse.Scene.ProgressBarNode>(BtnProgressName);
			if(ReferenceEquals(_btn_progress, null))
				throw new ViewVerificationException("Can not find field " + "_btn_progress");
			_yetiHolder = _modes.BfSearch<Pulse.Scene.Node>(YetiHolderName);
			if(ReferenceEquals(_yetiHolder, null))
				throw new ViewVerificationException("Can not find field " + "_yetiHolder");
			_grandPrizeController = _modes.BfSearch<Pulse.Scene.Node>(GrandPrizeControllerName);
			if(ReferenceEquals(_grandPrizeController, null))
				throw new ViewVerificationException("Can not find field " + "_grandPrizeController");
			_itemFieldSize = _grandPrizeController.BfSearch<Pulse.Scene.Node>(ItemFieldSizeName);
			if(ReferenceEquals(_itemFieldSize, null))
				throw new ViewVerificationException("Can not find field " + "_itemFieldSize");
			_amount = _itemFieldSize.BfSearch<Pulse.Scene.BitmapTextNode>(AmountName);
			if(ReferenceEquals(_amount, null))
				throw new ViewVerificationException("Can not find field " + "_amount");
			_boosterHolder = _itemFieldSize.BfSearch<Pulse.Scene.Node>(BoosterHolderName);
			if(ReferenceEquals(_boosterHolder, null))
				throw new ViewVerificationException("Can not find field " + "_boosterHolder");
			_grandPrizeTxt = _grandPrizeController.BfSearch<Pulse.Scene.BitmapTextNode>(GrandPrizeTxtName);
			if(ReferenceEquals(_grandPrizeTxt, null))
				throw new ViewVerificationException("Can not find field " + "_grandPrizeTxt");
			_bgFieldSize = _grandPrizeController.BfSearch<Pulse.Scene.Node>(BgFieldSizeName);
			if(ReferenceEquals(_bgFieldSize, null))
				throw new ViewVerificationException("Can not find field " + "_bgFieldSize");

			_closeBtn.Clicked += OncloseBtnClicked;
			_shareChb.Clicked += OnShareChbClicked;
			_okBtn.Clicked += OnokBtnClicked;
		}

		/// <summary>Sends event Modes popup_hide</summary>
		public void Modes_popup_hide()
		{
			Log.Info("Sending event Modes popup_hide");
			// Hands the state change to ContextMarshaller.MarshalAsync for the Game context. The
			// lambda reads _modes when it runs, not when this method is called.
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
			});
		}

		/// <summary>Sends event Modes popup_hide</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void Modes_popup_hide_Sync(bool marshal = true)
		{
			// With marshal true, the event goes through ContextMarshaller.Marshal instead of
			// MarshalAsync. With false, it goes straight to the state machine.
			if(marshal)
			{
				// Logged on the calling thread before the action is handed over.
				Log.Info("Sending event Modes popup_hide");
				ContextMarshaller.Marshal(Game, () => 
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
				});
			}
			else
			{
				// Runs on the caller's thread and writes no log line, so the Game-context handling
				// of the marshalled path does not apply here.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_hide"));
			}
		}

		/// <summary>Sends event Modes popup_show</summary>
		public void Modes_popup_show()
		{
			Log.Info("Sending event Modes popup_show");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show"));
			});
		}

		/// <summary>Sends event Modes popup_show</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void Modes_popup_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes popup_show");
				ContextMarshaller.Marshal(Game, () => 
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show"));
				});
			}
			else
			{
				// Same direct path as the hide variant. It sends "popup_show" to the Modes machine
				// with no marshalling.
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_show"));
			}
		}

		/// <summary>Sends event Modes popup_empty</summary>
		public void Modes_popup_empty()
		{
			Log.Info("Sending event Modes popup_empty");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
			});
		}

		/// <summary>Sends event Modes popup_empty</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void Modes_popup_empty_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes popup_empty");
				ContextMarshaller.Marshal(Game, () => 
				{
					_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
				});
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("popup_empty"));
			}
		}

		/// <summary>Sends event closeBtn sound_play</summary>
		public void closeBtn_sound_play()
		{
			Log.Info("Sending event closeBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				// The close button's own state machine receives the sound event, separately from
				// the Modes machine.
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			});
		}

		/// <summary>Sends event closeBtn sound_play</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void closeBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_play");
				ContextMarshaller.Marshal(Game, () => 
				{
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
				});
			}
			else
			{
				// Unmarshalled send to the close button's machine, made on whatever thread calls
				// with marshal false.
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		/// <summary>Sends event closeBtn sound_stop</summary>
		public void closeBtn_sound_stop()
		{
			Log.Info("Sending event closeBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			});
		}

		/// <summary>Sends event closeBtn sound_stop</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void closeBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event closeBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => 
				{
					_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
				});
			}
			else
			{
				_closeBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		/// <summary>Sends event ShareChb up</summary>
		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				// Goes to the checkbox's state machine. Clicks still reach ShareChbClicked through
				// the Clicked subscription and do not depend on these state events.
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			});
		}

		/// <summary>Sends event ShareChb up</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void ShareChb_up_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, () => 
				{
					_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
				});
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}

		/// <summary>Sends event ShareChb hide</summary>
		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			});
		}

		/// <summary>Sends event ShareChb hide</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void ShareChb_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, () => 
				{
					_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
				});
			}
			else
			{
				// Direct send of "hide" to the checkbox machine with no marshalling and no log.
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}

		/// <summary>Sends event okBtn sound_play</summary>
		public void okBtn_sound_play()
		{
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				// Targets the OK button's machine, the parent node under which _btn_progress was
				// found.
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			});
		}

		/// <summary>Sends event okBtn sound_play</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => 
				{
					_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
				});
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}

		/// <summary>Sends event okBtn sound_stop</summary>
		public void okBtn_sound_stop()
		{
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			});
		}

		/// <summary>Sends event okBtn sound_stop</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => 
				{
					_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
				});
			}
			else
			{
				// Unmarshalled stop event for the OK button.
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}

		/// <summary>Sends event grandPrizeController grandPrizeController_booster</summary>
		public void grandPrizeController_grandPrizeController_booster()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_booster");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				// Sends the booster event to the controller node that holds _itemFieldSize,
				// _grandPrizeTxt and _bgFieldSize. The default methods send the other of the two
				// GrandPrizeController0Collection entries.
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster"));
			});
		}

		/// <summary>Sends event grandPrizeController grandPrizeController_booster</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void grandPrizeController_grandPrizeController_booster_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event grandPrizeController grandPrizeController_booster");
				ContextMarshaller.Marshal(Game, () => 
				{
					_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster"));
				});
			}
			else
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_booster"));
			}
		}

		/// <summary>Sends event grandPrizeController grandPrizeController_default</summary>
		public void grandPrizeController_grandPrizeController_default()
		{
			Log.Info("Sending event grandPrizeController grandPrizeController_default");
			ContextMarshaller.MarshalAsync(Game, () => 
			{
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
			});
		}

		/// <summary>Sends event grandPrizeController grandPrizeController_default</summary>
		/// <param name="marshal">Marshal the event using Game context (UI thread)</param>
		public void grandPrizeController_grandPrizeController_default_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event grandPrizeController grandPrizeController_default");
				ContextMarshaller.Marshal(Game, () => 
				{
					_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
				});
			}
			else
			{
				// Direct send of the default event, bypassing ContextMarshaller.
				_grandPrizeController.StateMachine.SendEvent(new ParamEvent<string>("grandPrizeController_default"));
			}
		}

		/// <summary>Method called when closeBtn button is clicked</summary>
		protected virtual void OncloseBtnClicked()
		{
			// Virtual, so a subclass can react to the click. An override that does not call this
			// base method stops closeBtnClicked from being raised.
			Log.Info("closeBtnClicked");
			// With no subscribers, a click is only logged. Otherwise every handler attached to
			// closeBtnClicked is invoked.
			if(closeBtnClicked != null)
			{
				closeBtnClicked();
			}
		}

		/// <summary>Method called when ShareChb button is clicked</summary>
		protected virtual void OnShareChbClicked()
		{
			// Called through the checkbox's Clicked event subscribed in InitializeComponent. It
			// relays the click to ShareChbClicked subscribers.
			Log.Info("ShareChbClicked");
			if(ShareChbClicked != null)
			{
				ShareChbClicked();
			}
		}

		/// <summary>Method called when okBtn button is clicked</summary>
		protected virtual void OnokBtnClicked()
		{
			// Relays OK button clicks to okBtnClicked subscribers. It is reached only while the
			// subscription made at construction is still attached.
			Log.Info("okBtnClicked");
			if(okBtnClicked != null)
			{
				okBtnClicked();
			}
		}

		/// <summary>Clears attached events</summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			// The null checks let Dispose run even if a field was never assigned. Removing the
			// handlers drops the references the button nodes hold to this view's methods.
			if(_closeBtn != null)
				_closeBtn.Clicked -= OncloseBtnClicked;
			if(_shareChb != null)
				_shareChb.Clicked -= OnShareChbClicked;
			if(_okBtn != null)
				_okBtn.Clicked -= OnokBtnClicked;
			// Base disposal runs only after all three handlers are detached, so the nodes stop
			// calling into this view first.
			base.Dispose(disposing);
		}

	}
}
#pragma warning restore
