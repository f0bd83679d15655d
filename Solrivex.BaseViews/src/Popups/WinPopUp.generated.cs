/*
 * Wraps a scene subtree as a popup view. The constructor adopts the given root, then resolves
 * eleven named descendants by BfSearch and throws if any is missing: containers, a share checkbox,
 * a collect button, booster holders and bitmap text nodes. Callers set the view's state by sending
 * named string events to the state machines of Modes, ShareContainer, collectBtn and
 * winController. Each event has an async marshalled variant, a sync marshalled variant and a
 * direct variant. Checkbox and button clicks are relayed as ShareChbClicked and collectBtnClicked,
 * and Dispose detaches both relays.
 */
#region Generated

using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using System;

#pragma warning disable 1591

namespace Solrivex.BaseViews.Popups {
	public class PopupsLevelUpChallengePopupsLottoFreeWinViewBase : Node {
		#region Members
		
		protected Node _root;
		protected Node _modes;
		protected Node _shareContainer;
		protected CheckBoxNode _shareChb;
		protected ButtonNode _collectBtn;
		protected Node _winController;
		/// <summary>
		/// The two booster counts, both booster holders and _winTxt are looked up under
		/// _winController, while _multiplierTxt is looked up directly under _modes.
		/// </summary>
		protected BitmapTextNode _boosterCount_1;
		protected Node _boosterHolder_1;
		protected BitmapTextNode _boosterCount;
		protected Node _boosterHolder;
		protected BitmapTextNode _winTxt;
		protected BitmapTextNode _multiplierTxt;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public Node Modes
		{
			get { return _modes; }
		}

		public Node ShareContainer
		{
			get { return _shareContainer; }
		}

		public CheckBoxNode ShareChb
		{
			get { return _shareChb; }
		}

		public ButtonNode CollectBtn
		{
			get { return _collectBtn; }
		}

		public Node WinController
		{
			get { return _winController; }
		}

		public BitmapTextNode BoosterCount_1
		{
			get { return _boosterCount_1; }
		}

		public Node BoosterHolder_1
		{
			get { return _boosterHolder_1; }
		}

		public BitmapTextNode BoosterCount
		{
			get { return _boosterCount; }
		}

		public Node BoosterHolder
		{
			get { return _boosterHolder; }
		}

		public BitmapTextNode WinTxt
		{
			get { return _winTxt; }
		}

		public BitmapTextNode MultiplierTxt
		{
			get { return _multiplierTxt; }
		}

		#endregion
		
		/// <summary>
		/// Copies the root's bounding rectangle and adds the root as a child before resolving
		/// fields. Any missing node throws from InitializeComponent, so a view is not built with
		/// null fields.
		/// </summary>
		public PopupsLevelUpChallengePopupsLottoFreeWinViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Each lookup is scoped to a node found earlier. _shareContainer is searched under _modes,
		/// _shareChb under _shareContainer, and the booster and win text nodes under
		/// _winController, so the scene must nest them that way. Click handlers are attached only
		/// after every lookup succeeds, so a failed lookup leaves no subscription behind.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
			_shareContainer = _modes.BfSearch<Node>("ShareContainer");
			if(_shareContainer == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareContainer");
			_shareChb = _shareContainer.BfSearch<CheckBoxNode>("ShareChb");
			if(_shareChb == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _shareChb");
			_collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
			if(_collectBtn == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
			_winController = _modes.BfSearch<Node>("winController");
			if(_winController == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winController");
			_boosterCount_1 = _winController.BfSearch<BitmapTextNode>("boosterCount_1");
			if(_boosterCount_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterCount_1");
			_boosterHolder_1 = _winController.BfSearch<Node>("boosterHolder_1");
			if(_boosterHolder_1 == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterHolder_1");
			_boosterCount = _winController.BfSearch<BitmapTextNode>("boosterCount");
			if(_boosterCount == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterCount");
			_boosterHolder = _winController.BfSearch<Node>("boosterHolder");
			if(_boosterHolder == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _boosterHolder");
			_winTxt = _winController.BfSearch<BitmapTextNode>("winTxt");
			if(_winTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _winTxt");
			_multiplierTxt = _modes.BfSearch<BitmapTextNode>("multiplierTxt");
			if(_multiplierTxt == null) throw new Solrivex.Common.View.ViewVerificationException("Can not find field _multiplierTxt");
			
			_shareChb.Clicked += OnShareChbClicked;
			_collectBtn.Clicked += OncollectBtnClicked;
		}

		#region FSM interface

		/// <summary>
		/// Queues "hide" through ContextMarshaller.MarshalAsync; the lambda reads _modes when the
		/// queued action runs.
		/// </summary>
		public void Modes_hide()
		{
			Log.Info("Sending event Modes hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}
		
		/// <summary>
		/// With marshal true, logs and uses ContextMarshaller.Marshal instead of MarshalAsync. With
		/// false, sends on the calling thread and writes no log line.
		/// </summary>
		public void Modes_hide_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes hide");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
			}
			else 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}
		}
		
		/// <summary>
		/// Event names are plain strings passed to the Modes state machine. Nothing in this class
		/// checks them, so "show_paid", "show_free" and "hide" must match what that machine
		/// handles.
		/// </summary>
		public void Modes_show_paid()
		{
			Log.Info("Sending event Modes show_paid");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid")));
		}
		
		public void Modes_show_paid_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_paid");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid")));
			}
			else 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_paid"));
			}
		}
		
		public void Modes_show_free()
		{
			Log.Info("Sending event Modes show_free");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_free")));
		}
		
		public void Modes_show_free_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event Modes show_free");
				ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("show_free")));
			}
			else 
			{
				_modes.StateMachine.SendEvent(new ParamEvent<string>("show_free"));
			}
		}
		
		/// <summary>
		/// Goes to _shareContainer's own state machine, separate from Modes, so the share area can
		/// be shown or hidden without changing the Modes state.
		/// </summary>
		public void ShareContainer_hide_cbh()
		{
			Log.Info("Sending event ShareContainer hide_cbh");
			ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
		}
		
		public void ShareContainer_hide_cbh_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareContainer hide_cbh");
				ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh")));
			}
			else 
			{
				_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("hide_cbh"));
			}
		}
		
		public void ShareContainer_show_cbh()
		{
			Log.Info("Sending event ShareContainer show_cbh");
			ContextMarshaller.MarshalAsync(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
		}
		
		public void ShareContainer_show_cbh_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event ShareContainer show_cbh");
				ContextMarshaller.Marshal(Game, () => _shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh")));
			}
			else 
			{
				_shareContainer.StateMachine.SendEvent(new ParamEvent<string>("show_cbh"));
			}
		}
		
		/// <summary>
		/// Targets the collect button's state machine rather than Modes, using the same async, sync
		/// and direct variants.
		/// </summary>
		public void collectBtn_play_sound()
		{
			Log.Info("Sending event collectBtn play_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
		}
		
		public void collectBtn_play_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn play_sound");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound")));
			}
			else 
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play_sound"));
			}
		}
		
		public void collectBtn_stop_sound()
		{
			Log.Info("Sending event collectBtn stop_sound");
			ContextMarshaller.MarshalAsync(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
		}
		
		public void collectBtn_stop_sound_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event collectBtn stop_sound");
				ContextMarshaller.Marshal(Game, () => _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound")));
			}
			else 
			{
				_collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop_sound"));
			}
		}
		
		/// <summary>
		/// "two_booster", "one_booster" and "regular" go to _winController, the parent of both
		/// booster holders and _winTxt. Which one to send is decided entirely by the caller.
		/// </summary>
		public void winController_two_booster()
		{
			Log.Info("Sending event winController two_booster");
			ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")));
		}
		
		/// <summary>
		/// Passing false skips both ContextMarshaller and the log line.
		/// </summary>
		public void winController_two_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winController two_booster");
				ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("two_booster")));
			}
			else 
			{
				_winController.StateMachine.SendEvent(new ParamEvent<string>("two_booster"));
			}
		}
		
		public void winController_one_booster()
		{
			Log.Info("Sending event winController one_booster");
			ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
		}
		
		public void winController_one_booster_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winController one_booster");
				ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster")));
			}
			else 
			{
				_winController.StateMachine.SendEvent(new ParamEvent<string>("one_booster"));
			}
		}
		
		public void winController_regular()
		{
			Log.Info("Sending event winController regular");
			ContextMarshaller.MarshalAsync(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
		}
		
		public void winController_regular_Sync(bool marshal = true)
		{
			if (marshal)
			{
				Log.Info("Sending event winController regular");
				ContextMarshaller.Marshal(Game, () => _winController.StateMachine.SendEvent(new ParamEvent<string>("regular")));
			}
			else 
			{
				_winController.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}
		}

		#endregion
		
		#region Events
		public event Action ShareChbClicked;
		public event Action collectBtnClicked;

		/// <summary>
		/// Logs every checkbox click, then raises ShareChbClicked only when at least one handler is
		/// attached.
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
		/// Logs every press, then raises collectBtnClicked only when a handler is attached.
		/// Overriding lets a subclass react without subscribing.
		/// </summary>
		protected virtual void OncollectBtnClicked()
		{
			Log.Info("collectBtnClicked");
			
			if (collectBtnClicked != null)
			{
				collectBtnClicked();
			}
		}
		#endregion
		
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			
			// Each unsubscribe is skipped for a control that was never assigned. Both handlers are
			// removed before base disposal runs.
			if (_shareChb != null) _shareChb.Clicked -= OnShareChbClicked;
			if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;

			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Static, so one logger serves every instance of this class.
		/// </summary>
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PopupsLevelUpChallengePopupsLottoFreeWinViewBase>();
	}
}

#pragma warning restore 1591

#endregion
