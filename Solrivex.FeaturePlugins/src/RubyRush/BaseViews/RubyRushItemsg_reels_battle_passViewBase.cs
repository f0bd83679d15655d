/*
 * Wraps a loaded scene subtree as an item view whose only resolved child is itemTextStates. The
 * constructor attaches the root and throws ViewVerificationException if that node cannot be found.
 * No text node is looked up here. The methods send the string events hide_anim, hide and show to
 * the itemTextStates state machine. Each event has a method that always uses
 * ContextMarshaller.MarshalAsync. A _Sync partner either uses ContextMarshaller.Marshal or, when
 * marshal is false, sends directly without logging.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRushItemsg_reels_battle_passViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsg_reels_battle_passViewBase");

		protected Node _root;
		protected Node _itemTextStates;

		public Node SceneRoot { get { return _root; } }
		public Node ItemTextStates { get { return _itemTextStates; } }

		/// <summary>
		/// root must not be null, because its Game and ContentManager are passed to the base
		/// constructor. The lookup happens after AddChild, so a failure leaves root attached while
		/// the constructor throws.
		/// </summary>
		public RubyRushItemsg_reels_battle_passViewBase(Node root)
			: base(root.Game, root.ContentManager)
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
		/// This is the only lookup. If itemTextStates is missing, construction fails and the event
		/// methods below never get a null state-machine owner.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_itemTextStates = _root.BfSearch<Node>("itemTextStates");
			if(_itemTextStates == null) 
				throw new ViewVerificationException("Can not find field _itemTextStates");
		}



		public void itemTextStates_hide_anim()
		{
			Log.Info("Sending event itemTextStates hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}

		/// <summary>
		/// The marshal flag decides the path. True logs and uses ContextMarshaller.Marshal. False
		/// sends hide_anim directly on the caller's thread without logging.
		/// </summary>
		public void itemTextStates_hide_anim_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event itemTextStates hide_anim");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim"));
            }
		}

		public void itemTextStates_hide()
		{
			Log.Info("Sending event itemTextStates hide");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
		}

		public void itemTextStates_hide_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event itemTextStates hide");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
		}

		/// <summary>
		/// The lambda reads _itemTextStates at the time the marshaller invokes it.
		/// </summary>
		public void itemTextStates_show()
		{
			Log.Info("Sending event itemTextStates show");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// False bypasses both the log line and the marshaller, calling SendEvent with show
		/// immediately.
		/// </summary>
		public void itemTextStates_show_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event itemTextStates show");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
            }
            else
            {
                _itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
		}
	}
}
