/*
 * Wraps a scene node that was built elsewhere and binds an "itemTextStates" node and an "amount"
 * text node. The amount node is looked up inside itemTextStates, not directly under the root.
 * Missing nodes make construction throw ViewVerificationException. The methods send the events
 * "hide_anim", "hide" and "show" to the itemTextStates state machine. Each event has an async
 * marshalled form and a Sync form that can bypass the marshaller.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.CandylandMagic.BaseViews
{
#pragma warning disable 0108, 0114
	public class CandylandMagicItemcandy_land_magic_chips_battle_passViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CandylandMagicItemcandy_land_magic_chips_battle_passViewBase");
		
		protected Node _root;
		protected Node _itemTextStates;
		protected BitmapTextNode _amount;
		
		public Node SceneRoot
		{
			get { return _root; }
		}
		
		public Node ItemTextStates
		{
			get { return _itemTextStates; }
		}
		
		public BitmapTextNode Amount
		{
			get { return _amount; }
		}
		
		/// <summary>
		/// The root must not be null, because its Game and ContentManager are read for the base
		/// constructor.
		/// </summary>
		public CandylandMagicItemcandy_land_magic_chips_battle_passViewBase(Node root) : base(root.Game, root.ContentManager)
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
		/// The order matters: _amount is searched under _itemTextStates, so that node must be found
		/// first. A text node named "amount" that lies outside itemTextStates is not found here,
		/// and construction throws.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
		
			_itemTextStates = _root.BfSearch<Node>("itemTextStates");
			
			if (_itemTextStates == null) throw new ViewVerificationException("Can not find field _itemTextStates");
		
			_amount = _itemTextStates.BfSearch<BitmapTextNode>("amount");
			
			if (_amount == null) throw new ViewVerificationException("Can not find field _amount");
		
		}
		
		/// <summary>
		/// Logs, then queues the "hide_anim" send through ContextMarshaller.MarshalAsync for this
		/// view's Game.
		/// </summary>
		public void itemTextStates_hide_anim()
		{
			Log.Info("Sending event itemTextStates hide_anim");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"))
			);
		}
		
		/// <summary>
		/// With marshal true, the send goes through ContextMarshaller.Marshal with a log entry.
		/// With false, it calls the state machine directly and logs nothing.
		/// </summary>
		public void itemTextStates_hide_anim_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event itemTextStates hide_anim");
		
				ContextMarshaller.Marshal(Game, () =>			
					_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"))
				);
			}
			else
			{			
				_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
			}			
		}
		
		public void itemTextStates_hide()
		{
			Log.Info("Sending event itemTextStates hide");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"))
			);
		}
		
		public void itemTextStates_hide_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event itemTextStates hide");
		
				ContextMarshaller.Marshal(Game, () =>			
					_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"))
				);
			}
			else
			{			
				_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
			}			
		}
		
		/// <summary>
		/// Sends "show" in the same way as the other async methods.
		/// </summary>
		public void itemTextStates_show()
		{
			Log.Info("Sending event itemTextStates show");
			
			ContextMarshaller.MarshalAsync(Game, () =>
				_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"))
			);
		}
		
		public void itemTextStates_show_Sync(bool marshal = true)
		{
			if(marshal)
			{
				Log.Info("Sending event itemTextStates show");
		
				ContextMarshaller.Marshal(Game, () =>			
					_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"))
				);
			}
			else
			{			
				_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
			}			
		}
		
	}
#pragma warning restore 0108, 0114


}
