/*
 * Wraps a caller-supplied scene subtree and finds three nodes in it by name and type: the OK
 * button, the "amount" text node and the "chip_type" node. If any is missing, construction stops
 * with ViewVerificationException. Each button click goes through OnOkBtnClicked to the public
 * OkBtnClicked event, and Dispose removes that handler. Pairs of methods send the strings CHIP_1
 * to CHIP_5 to the chip_type node's state machine, either through ContextMarshaller or directly.
 */
using System;

using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public class CIVItemsInboxDailyCompensationViewBase : Node
	{
		#region Fields
		/// <summary>
		/// These are assigned once in InitializeComponent during construction. Each is non-null
		/// once the constructor returns, because a failed lookup throws instead of storing null.
		/// </summary>
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.ButtonNode _okBtn;
		protected Pulse.Scene.BitmapTextNode _amount;
		protected Pulse.Scene.Node _chip_type;
		#endregion

		#region Properties
		public Pulse.Scene.Node SceneRoot
		{
			get { return _root; }
		}
		public Pulse.Scene.ButtonNode OkBtn
		{
			get { return _okBtn; }
		}
		public Pulse.Scene.BitmapTextNode Amount
		{
			get { return _amount; }
		}
		public Pulse.Scene.Node Chip_type
		{
			get { return _chip_type; }
		}
		#endregion

		#region Events
		/// <summary>
		/// Raised once for each click of the OK button. With no subscribers, a click only writes
		/// the log line.
		/// </summary>
		public event Action OkBtnClicked;
		#endregion

		#region Constructors

		/// <summary>
		/// The lookups and the click subscription run after the root has been added as a child.
		/// </summary>
		public CIVItemsInboxDailyCompensationViewBase (Pulse.Scene.Node root)
			: base(root.Game, root.ContentManager) 
		{
			Log.Trace("Constructor");
			BoundingRect = root.BoundingRect;
			AddChild(root);
			InitializeComponent(root);
		}

		#endregion

		#region Methods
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
		/// Each BfSearch miss throws and aborts construction. The Clicked subscription comes last,
		/// so a failed lookup leaves no handler attached that would need removing.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_okBtn = _root.BfSearch<Pulse.Scene.ButtonNode>("OkBtn");
			if (_okBtn == null) throw new ViewVerificationException("Can not find field _okBtn");
			_amount = _root.BfSearch<Pulse.Scene.BitmapTextNode>("amount");
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
			_chip_type = _root.BfSearch<Pulse.Scene.Node>("chip_type");
			if (_chip_type == null) throw new ViewVerificationException("Can not find field _chip_type");
			_okBtn.Clicked += OnOkBtnClicked;
		}

		/// <summary>
		/// Logs, then passes the CHIP_3 send to ContextMarshaller.MarshalAsync with this view's
		/// Game. The CHIP_1 to CHIP_5 methods follow this same pattern and differ only in the event
		/// string.
		/// </summary>
		public void chip_type_CHIP_3()
		{
			Log.Info("Sending event chip_type CHIP_3");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
		}

		/// <summary>
		/// When marshal is true, it logs and runs the send through ContextMarshaller.Marshal. When
		/// marshal is false, it skips the log and calls SendEvent on the caller's thread. For
		/// example, chip_type_CHIP_3_Sync(false) delivers "CHIP_3" at once and writes nothing to
		/// the log.
		/// </summary>
		public void chip_type_CHIP_3_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event chip_type CHIP_3");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_3"));
			}
		}

		public void chip_type_CHIP_2()
		{
			Log.Info("Sending event chip_type CHIP_2");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
		}

		public void chip_type_CHIP_2_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event chip_type CHIP_2");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_2"));
			}
		}

		public void chip_type_CHIP_5()
		{
			Log.Info("Sending event chip_type CHIP_5");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
		}

		public void chip_type_CHIP_5_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event chip_type CHIP_5");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_5"));
			}
		}

		public void chip_type_CHIP_4()
		{
			Log.Info("Sending event chip_type CHIP_4");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
		}

		public void chip_type_CHIP_4_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event chip_type CHIP_4");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_4"));
			}
		}

		public void chip_type_CHIP_1()
		{
			Log.Info("Sending event chip_type CHIP_1");
			ContextMarshaller.MarshalAsync(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
		}

		public void chip_type_CHIP_1_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event chip_type CHIP_1");
				ContextMarshaller.Marshal(Game, () => _chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1")));
			}
			else
			{
				_chip_type.StateMachine.SendEvent(new ParamEvent<string>("CHIP_1"));
			}
		}

		#endregion

		#region Event Handling
		/// <summary>
		/// An override that does not call base stops OkBtnClicked from being raised. The null check
		/// keeps a click with no subscribers from throwing NullReferenceException.
		/// </summary>
		protected virtual void OnOkBtnClicked()
		{
			Log.Info("OkBtnClicked");
			if (OkBtnClicked != null)
			{
               OkBtnClicked();
			}
		}

		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");
			// Removes the handler that InitializeComponent added. The null check skips this step
			// when _okBtn was never assigned.
			if (_okBtn != null) _okBtn.Clicked -= OnOkBtnClicked;
			base.Dispose(disposing);
		}		
		#endregion

		#region Misc

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemsInboxDailyCompensationViewBase", null);
		#endregion
	}
}
