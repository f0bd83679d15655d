/*
 * Wraps a loaded scene subtree as a free-spins item view with two nested state-machine nodes. The
 * constructor attaches the root and resolves a chain: round from the root, itemTextStates from
 * inside round, and count from inside itemTextStates. Each link must exist, or
 * ViewVerificationException is thrown. Two groups of methods follow. One sends the string events
 * 3, 2 or 1 to the round state machine. The other sends hide_anim, hide or show to the
 * itemTextStates state machine. Each event has an always-asynchronous method and a _Sync method
 * with an optional marshal flag.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRushItemsfree_spins_battle_passViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsfree_spins_battle_passViewBase");

		protected Node _root;
		protected Node _round;
		protected Node _itemTextStates;
		protected BitmapTextNode _count;

		public Node SceneRoot { get { return _root; } }
		public Node Round { get { return _round; } }
		public Node ItemTextStates { get { return _itemTextStates; } }
		public BitmapTextNode Count { get { return _count; } }

		/// <summary>
		/// A null root throws NullReferenceException in the base-constructor arguments. A missing
		/// node throws from InitializeComponent after root has already been added as a child.
		/// </summary>
		public RubyRushItemsfree_spins_battle_passViewBase(Node root)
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
		/// The three lookups form a chain. itemTextStates is searched from _round and count from
		/// _itemTextStates, so each search needs the previous node to be non-null. A missing round
		/// stops construction before the other two are searched.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_round = _root.BfSearch<Node>("round");
			if(_round == null) 
				throw new ViewVerificationException("Can not find field _round");
			_itemTextStates = _round.BfSearch<Node>("itemTextStates");
			if(_itemTextStates == null) 
				throw new ViewVerificationException("Can not find field _itemTextStates");
			_count = _itemTextStates.BfSearch<BitmapTextNode>("count");
			if(_count == null) 
				throw new ViewVerificationException("Can not find field _count");
		}



		/// <summary>
		/// Sends the string "3", not a number, to the round state machine. The event name is the
		/// digit text itself, the same way round_2 and round_1 send "2" and "1".
		/// </summary>
		public void round_3()
		{
			Log.Info("Sending event round 3");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new ParamEvent<string>("3")));
		}

		/// <summary>
		/// With marshal true, the call logs and routes through ContextMarshaller.Marshal. With
		/// false, it sends "3" to _round directly on the calling thread without logging.
		/// </summary>
		public void round_3_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event round 3");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_round.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
		}

		public void round_2()
		{
			Log.Info("Sending event round 2");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new ParamEvent<string>("2")));
		}

		public void round_2_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event round 2");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_round.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
		}

		/// <summary>
		/// Like round_3 and round_2, the lambda reads _round when the marshaller runs it.
		/// </summary>
		public void round_1()
		{
			Log.Info("Sending event round 1");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_round.StateMachine.SendEvent(new ParamEvent<string>("1")));
		}

		public void round_1_Sync(bool marshal = true)
		{
            if(marshal)
            {
                Log.Info("Sending event round 1");
                Pulse.ContextMarshaller.Marshal(Game, ()=>_round.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _round.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
		}

		/// <summary>
		/// This targets itemTextStates, which sits inside round. Its events are separate from the
		/// round events above.
		/// </summary>
		public void itemTextStates_hide_anim()
		{
			Log.Info("Sending event itemTextStates hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}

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

		/// <summary>
		/// With marshal false, hide goes directly to the itemTextStates state machine without
		/// logging.
		/// </summary>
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

		public void itemTextStates_show()
		{
			Log.Info("Sending event itemTextStates show");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

		/// <summary>
		/// The default true logs and marshals through ContextMarshaller.Marshal. False sends show
		/// on the current thread.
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
