/*
 * Wraps a loaded scene subtree as a popup view, finds a fixed set of named nodes under it and
 * exposes them as properties. The constructor adopts the root, then InitializeComponent finds the
 * nodes and hooks the button and checkbox clicks, which are passed on to the okBtnClicked and
 * ShareChbClicked events. Each remaining public method sends one fixed string event to one node's
 * StateMachine, either through ContextMarshaller or directly. Dispose detaches the click handlers
 * that InitializeComponent attached.
 */
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;
using Solrivex.Common.Logging;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
	public class CandylandMagicPopupsCompletingBagViewBase : Node
	{
		/// <summary>
		/// Set once by InitializeComponent to the constructor's root, and every other node field is
		/// found beneath it; after construction succeeds, none of these fields is null.
		/// </summary>
		protected Node _root;
		protected Node _modes;
		protected ButtonNode _okBtn;
		protected CheckBoxNode _shareChb;
		protected BitmapTextNode _prizeText;
		protected Node _factoryTextStates;
		protected Node _bagStates;
		
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		public Node Modes
		{
			get { return _modes; }
		}
		public ButtonNode OkBtn
		{
			get { return _okBtn; }
		}
		public CheckBoxNode ShareChb
		{
			get { return _shareChb; }
		}
		public BitmapTextNode PrizeText
		{
			get { return _prizeText; }
		}
		public Node FactoryTextStates
		{
			get { return _factoryTextStates; }
		}
		public Node BagStates
		{
			get { return _bagStates; }
		}
		
		/// <summary>
		/// Raised from OnokBtnClicked on each _okBtn click; with no subscribers the click is only
		/// logged.
		/// </summary>
		public event System.Action okBtnClicked;
		public event System.Action ShareChbClicked;

		/// <summary>
		/// root must be non-null, since its Game and ContentManager are read for the base call
		/// before the body runs. The bounding rectangle is copied and the root attached as a child
		/// before the named nodes are found, so a missing node throws ViewVerificationException out
		/// of the constructor.
		/// </summary>
		public CandylandMagicPopupsCompletingBagViewBase(Node root)
			: base(root.Game, root.ContentManager)
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);

			InitializeComponent(root);
		}
		/// <summary>
		/// Adds only trace logging before deferring to the base; OnDeinitialize below does the
		/// same.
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
		/// Modes is searched from the root, but every later node is searched only under Modes, so
		/// okBtn, ShareChb, prizeText, factoryTextStates and bagStates must sit inside the Modes
		/// subtree. The first miss throws ViewVerificationException and leaves the earlier fields
		/// set. The click handlers are subscribed only after all six lookups succeed, so a failed
		/// construction leaves no handler attached.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
			_okBtn = _modes.BfSearch<ButtonNode>("okBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_shareChb = _modes.BfSearch<CheckBoxNode>("ShareChb");
			if (_shareChb == null) throw new ViewVerificationException("Can not find field _shareChb");
			_prizeText = _modes.BfSearch<BitmapTextNode>("prizeText");
			if (_prizeText == null) throw new ViewVerificationException("Can not find field _prizeText");
			_factoryTextStates = _modes.BfSearch<Node>("factoryTextStates");
			if (_factoryTextStates == null) throw new ViewVerificationException("Can not find field _factoryTextStates");
			_bagStates = _modes.BfSearch<Node>("bagStates");
			if (_bagStates == null) throw new ViewVerificationException("Can not find field _bagStates");
			_okBtn.Clicked += new System.Action(OnokBtnClicked);
			_shareChb.Clicked += new System.Action(OnShareChbClicked);
		}
		
		/// <summary>
		/// Each method without the _Sync suffix logs, then hands one SendEvent call with a fixed
		/// string to ContextMarshaller.MarshalAsync together with Game.
		/// </summary>
		public void Modes_show()
		{
			Log.Info("Sending event Modes show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}
		/// <summary>
		/// With marshal true the send goes through ContextMarshaller.Marshal. With marshal false
		/// SendEvent runs directly on the calling thread and no log line is written. Every other
		/// _Sync method here follows the same two branches.
		/// </summary>
		public void Modes_show_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}
		}
		public void Modes_default()
		{
			Log.Info("Sending event Modes default");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
		}
		public void Modes_default_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes default");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("default")));
			}
			else
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("default"));
			}
		}
		public void okBtn_sound_play()
		{
			Log.Info("Sending event okBtn sound_play");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
		}
		public void okBtn_sound_play_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_play");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_play"));
			}
		}
		public void okBtn_sound_stop()
		{
			Log.Info("Sending event okBtn sound_stop");
			ContextMarshaller.MarshalAsync(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
		}
		public void okBtn_sound_stop_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event okBtn sound_stop");
				ContextMarshaller.Marshal(Game, () => _okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop")));
			}
			else
			{
				_okBtn.StateMachine.SendEvent(new ParamEvent<string>("sound_stop"));
			}
		}
		public void ShareChb_up()
		{
			Log.Info("Sending event ShareChb up");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
		}
		public void ShareChb_up_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb up");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("up")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("up"));
			}
		}
		public void ShareChb_hide()
		{
			Log.Info("Sending event ShareChb hide");
			ContextMarshaller.MarshalAsync(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		public void ShareChb_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareChb hide");
				ContextMarshaller.Marshal(Game, () => _shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else
			{
				_shareChb.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		/// <summary>
		/// The map_0, map_1 and map_2 methods differ only in the string sent to _factoryTextStates.
		/// Each call sends a single event and sends nothing to the other states.
		/// </summary>
		public void factoryTextStates_map_2()
		{
			Log.Info("Sending event factoryTextStates map_2");
			ContextMarshaller.MarshalAsync(Game, () => _factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
		}
		public void factoryTextStates_map_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event factoryTextStates map_2");
				ContextMarshaller.Marshal(Game, () => _factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_2")));
			}
			else
			{
				_factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_2"));
			}
		}
		public void factoryTextStates_map_1()
		{
			Log.Info("Sending event factoryTextStates map_1");
			ContextMarshaller.MarshalAsync(Game, () => _factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
		}
		public void factoryTextStates_map_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event factoryTextStates map_1");
				ContextMarshaller.Marshal(Game, () => _factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_1")));
			}
			else
			{
				_factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_1"));
			}
		}
		public void factoryTextStates_map_0()
		{
			Log.Info("Sending event factoryTextStates map_0");
			ContextMarshaller.MarshalAsync(Game, () => _factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
		}
		public void factoryTextStates_map_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event factoryTextStates map_0");
				ContextMarshaller.Marshal(Game, () => _factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_0")));
			}
			else
			{
				_factoryTextStates.StateMachine.SendEvent(new ParamEvent<string>("map_0"));
			}
		}
		/// <summary>
		/// The same pattern applies to _bagStates with bag_0 to bag_3, which are declared out of
		/// numeric order.
		/// </summary>
		public void bagStates_bag_2()
		{
			Log.Info("Sending event bagStates bag_2");
			ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
		}
		public void bagStates_bag_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bagStates bag_2");
				ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2")));
			}
			else
			{
				_bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_2"));
			}
		}
		public void bagStates_bag_3()
		{
			Log.Info("Sending event bagStates bag_3");
			ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
		}
		public void bagStates_bag_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bagStates bag_3");
				ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3")));
			}
			else
			{
				_bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_3"));
			}
		}
		public void bagStates_bag_1()
		{
			Log.Info("Sending event bagStates bag_1");
			ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
		}
		public void bagStates_bag_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bagStates bag_1");
				ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1")));
			}
			else
			{
				_bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_1"));
			}
		}
		public void bagStates_bag_0()
		{
			Log.Info("Sending event bagStates bag_0");
			ContextMarshaller.MarshalAsync(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0")));
		}
		public void bagStates_bag_0_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event bagStates bag_0");
				ContextMarshaller.Marshal(Game, () => _bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0")));
			}
			else
			{
				_bagStates.StateMachine.SendEvent(new ParamEvent<string>("bag_0"));
			}
		}
		
		/// <summary>
		/// Runs on each _okBtn click through the handler attached in InitializeComponent. It is the
		/// only place okBtnClicked is raised, so an override that skips this base call stops the
		/// event.
		/// </summary>
		protected virtual void OnokBtnClicked()
		{
			Log.Info("okBtnClicked");
			if (okBtnClicked != null)
			{
				okBtnClicked();
			}
		}
		/// <summary>
		/// Passes on _shareChb clicks to ShareChbClicked in the same way, and is the only place
		/// that event is raised.
		/// </summary>
		protected virtual void OnShareChbClicked()
		{
			Log.Info("ShareChbClicked");
			if (ShareChbClicked != null)
			{
				ShareChbClicked();
			}
		}

		/// <summary>
		/// A new delegate over the same method and instance compares equal to the one added in
		/// InitializeComponent, so each -= removes that subscription. The null checks skip fields
		/// that were never assigned. base.Dispose runs last, after both handlers are gone.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			if (_okBtn != null)
				_okBtn.Clicked -= new System.Action(OnokBtnClicked);
			if (_shareChb != null)
				_shareChb.Clicked -= new System.Action(OnShareChbClicked);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Static field initializers run before any instance constructor, so Log is ready for the
		/// constructor's Trace call even though it is declared last.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicPopupsCompletingBagViewBase");
	}
}
