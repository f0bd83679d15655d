/*
 * Wraps a scene node that was built elsewhere and binds a "Modes" node along with "itemText" and
 * "itemHolder", which are found beneath it. Any missing node makes construction throw
 * ViewVerificationException. The methods send the string events "text_static", "text_show",
 * "text_hide" and "regular" to the Modes state machine. Each event has an async form that goes
 * through ContextMarshaller.MarshalAsync and a Sync form. The Sync form either uses
 * ContextMarshaller.Marshal or calls the state machine directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
#pragma warning disable 0108, 0114
	public class CandylandMagicgiftSceneViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicgiftSceneViewBase");
		
		protected Node _root;
		protected Node _modes;
		protected BitmapTextNode _itemText;
		protected Node _itemHolder;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public Node Modes
		{
			get { return _modes; }
		}
		
		public BitmapTextNode ItemText
		{
			get { return _itemText; }
		}
		
		public Node ItemHolder
		{
			get { return _itemHolder; }
		}
		
		/// <summary>
		/// The root must not be null, because its Game and ContentManager are read for the base
		/// constructor.
		/// </summary>
		public CandylandMagicgiftSceneViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// _modes must be found first, because itemText and itemHolder are searched only beneath
		/// it. If either child sits elsewhere under the root, construction throws even though the
		/// node exists.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
		
			_modes = _root.BfSearch<Node>("Modes");
			
			if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
		
			_itemText = _modes.BfSearch<BitmapTextNode>("itemText");
			
			if (_itemText == null) throw new ViewVerificationException("Can not find field _itemText");
		
			_itemHolder = _modes.BfSearch<Node>("itemHolder");
			
			if (_itemHolder == null) throw new ViewVerificationException("Can not find field _itemHolder");
		
		}
		
		/// <summary>
		/// Logs, then passes the "text_static" send to MarshalAsync with this view's Game.
		/// </summary>
		public void Modes_text_static()
		{
			Log.Info("Sending event Modes text_static");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("text_static"))
			);
		}
		
		/// <summary>
		/// With marshal false, the event reaches the Modes state machine on the calling thread,
		/// with no log line.
		/// </summary>
		public void Modes_text_static_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes text_static");
		
				ContextMarshaller.Marshal(Game, () =>			
					_modes.StateMachine.SendEvent(new ParamEvent<string>("text_static"))
				);
			}
			else
			{			
				_modes.StateMachine.SendEvent(new ParamEvent<string>("text_static"));
			}			
		}
		
		/// <summary>
		/// Sends "text_show" through MarshalAsync.
		/// </summary>
		public void Modes_text_show()
		{
			Log.Info("Sending event Modes text_show");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("text_show"))
			);
		}
		
		public void Modes_text_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes text_show");
		
				ContextMarshaller.Marshal(Game, () =>			
					_modes.StateMachine.SendEvent(new ParamEvent<string>("text_show"))
				);
			}
			else
			{			
				_modes.StateMachine.SendEvent(new ParamEvent<string>("text_show"));
			}			
		}
		
		/// <summary>
		/// Sends "text_hide" through MarshalAsync.
		/// </summary>
		public void Modes_text_hide()
		{
			Log.Info("Sending event Modes text_hide");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide"))
			);
		}
		
		public void Modes_text_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes text_hide");
		
				ContextMarshaller.Marshal(Game, () =>			
					_modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide"))
				);
			}
			else
			{			
				_modes.StateMachine.SendEvent(new ParamEvent<string>("text_hide"));
			}			
		}
		
		/// <summary>
		/// Sends "regular" to the Modes state machine through MarshalAsync. The Sync variant below
		/// follows the same marshal or direct choice as the other Sync methods.
		/// </summary>
		public void Modes_regular()
		{
			Log.Info("Sending event Modes regular");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_modes.StateMachine.SendEvent(new ParamEvent<string>("regular"))
			);
		}
		
		public void Modes_regular_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event Modes regular");
		
				ContextMarshaller.Marshal(Game, () =>			
					_modes.StateMachine.SendEvent(new ParamEvent<string>("regular"))
				);
			}
			else
			{			
				_modes.StateMachine.SendEvent(new ParamEvent<string>("regular"));
			}			
		}
		
	}
#pragma warning restore 0108, 0114


}
