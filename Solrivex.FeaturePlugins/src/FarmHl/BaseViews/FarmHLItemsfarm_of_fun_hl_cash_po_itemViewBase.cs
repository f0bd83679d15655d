/*
 * Wraps a loaded scene node, exposes its "farmCash" text node and drives the "textItemStates"
 * state machine with text_off and main_text_on events. Both lookups run in the constructor after
 * the root is added as a child, and the first one that comes back null throws
 * ViewVerificationException. Each event has a plain method that uses
 * ContextMarshaller.MarshalAsync. It also has a _Sync method that uses ContextMarshaller.Marshal,
 * or sends directly when marshal is false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
namespace Solrivex.FeaturePlugins.FarmHl.BaseViews
{
	public class FarmHLItemsfarm_of_fun_hl_cash_po_itemViewBase : Node
	{

		#region Constants
		#endregion

		#region Private members
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(FarmHLItemsfarm_of_fun_hl_cash_po_itemViewBase));

		#endregion

		#region Public properties

		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public BitmapTextNode FarmCash
		{
			get { return _farmCash; }
		}
		
		public Node TextItemStates
		{
			get { return _textItemStates; }
		}
		#endregion

		#region Private node members
		protected Node _root;
		protected BitmapTextNode _farmCash;
		/// <summary>
		/// Receives both events; non-null once the constructor returns.
		/// </summary>
		protected Node _textItemStates;


		#endregion


		/// <summary>
		/// root must not be null, since root.Game and root.ContentManager are read for the base
		/// constructor.
		/// </summary>
		public FarmHLItemsfarm_of_fun_hl_cash_po_itemViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// Initializes all controls on descendant of the Node
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_farmCash = _root.BfSearch<BitmapTextNode>("farmCash");
			if (_farmCash == null)
				throw new ViewVerificationException("Can not find field _farmCash");
			_textItemStates = _root.BfSearch<Node>("textItemStates");
			if (_textItemStates == null)
				throw new ViewVerificationException("Can not find field _textItemStates");

		}
		public void textItemStates_text_off()
		{
			Log.Info("Sending event textItemStates text_off");
			// The lambda reads _textItemStates when ContextMarshaller invokes it, not when this
			// method is called.
			ContextMarshaller.MarshalAsync(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("text_off")));

		}

		/// <summary>
		/// marshal defaults to true; with false the event is sent on the calling thread and the log
		/// line is skipped.
		/// </summary>
		public void textItemStates_text_off_Sync(bool marshal = true)
		{
			if(marshal)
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
			if(marshal)
			{
				Log.Info("Sending event textItemStates main_text_on");
				ContextMarshaller.Marshal(Game, () => _textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on")));
			}
			else
			{
				_textItemStates.StateMachine.SendEvent(new ParamEvent<string>("main_text_on"));
			}
		}

	}
}
