/*
 * Wraps a caller-supplied scene subtree and requires a node named "textItemStates" inside it. Two
 * pairs of methods send "text_off" or "main_text_on" to that node's state machine. One method in
 * each pair uses ContextMarshaller.MarshalAsync; the _Sync method uses ContextMarshaller.Marshal
 * or calls SendEvent directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
	public class CIVItemscash_in_vegas_piggy_bank_break_po_itemViewBase : Node
	{
		#region Fields
		protected Pulse.Scene.Node _root;
		protected Pulse.Scene.Node _textItemStates;
		#endregion

		#region Properties
		public Pulse.Scene.Node SceneRoot
		{
			get { return _root; }
		}
		public Pulse.Scene.Node TextItemStates
		{
			get { return _textItemStates; }
		}
		#endregion

		#region Constructors

		/// <summary>
		/// The lookup runs after the root has been added as a child.
		/// </summary>
		public CIVItemscash_in_vegas_piggy_bank_break_po_itemViewBase (Pulse.Scene.Node root)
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
		/// A root without a textItemStates node makes the constructor throw
		/// ViewVerificationException after the root has already been added as a child.
		/// </summary>
		private void InitializeComponent(Pulse.Scene.Node root)
		{
			_root = root;
			_textItemStates = _root.BfSearch<Pulse.Scene.Node>("textItemStates");
			if (_textItemStates == null) throw new ViewVerificationException("Can not find field _textItemStates");
		}

		/// <summary>
		/// Always writes the log line before queuing the send. The lambda reads _textItemStates
		/// when it runs.
		/// </summary>
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
		}

		/// <summary>
		/// For example, textItemStates_text_off_Sync(false) sends "text_off" straight to the state
		/// machine and writes no log line. The default true logs first and routes the send through
		/// ContextMarshaller.Marshal.
		/// </summary>
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event textItemStates text_off");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off"));
			}
		}

		public void textItemStates_main_text_on()
		{
			Log.Info("Sending event textItemStates main_text_on");
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
		}

		public void textItemStates_main_text_on_Sync(bool marshal = true)
		{
			if (marshal)
			{
            	Log.Info("Sending event textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}

		#endregion

		#region Event Handling
		#endregion

		#region Misc

		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVItemscash_in_vegas_piggy_bank_break_po_itemViewBase", null);
		#endregion
	}
}
