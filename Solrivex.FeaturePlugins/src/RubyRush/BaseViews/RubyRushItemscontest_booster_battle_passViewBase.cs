/*
 * Wraps a loaded scene subtree as a booster item view with a count label. The constructor adopts
 * the root node as a child and resolves itemTextStates, and then count from inside it. It throws
 * ViewVerificationException if either cannot be found. The public methods then send the string
 * events hide_anim, hide or show to the itemTextStates state machine. Each has a version that
 * always marshals asynchronously and a _Sync version whose optional flag chooses between
 * ContextMarshaller.Marshal and a direct call.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRushItemscontest_booster_battle_passViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemscontest_booster_battle_passViewBase");

		protected Node _root;
		protected Node _itemTextStates;
		protected BitmapTextNode _count;

		public Node SceneRoot { get { return _root; } }
		public Node ItemTextStates { get { return _itemTextStates; } }
		public BitmapTextNode Count { get { return _count; } }

		/// <summary>
		/// Game and ContentManager come from root, so passing null throws NullReferenceException
		/// before the Trace line. Lookups follow AddChild, so the node is already parented if a
		/// lookup throws.
		/// </summary>
		public RubyRushItemscontest_booster_battle_passViewBase(Node root)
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
		/// count is looked up only after _itemTextStates is confirmed non-null, because the count
		/// search is run on that node rather than on the root.
		/// </summary>
		private void InitializeComponent(Node root)
		{
			_root = root;
			_itemTextStates = _root.BfSearch<Node>("itemTextStates");
			if(_itemTextStates == null) 
				throw new ViewVerificationException("Can not find field _itemTextStates");
			_count = _itemTextStates.BfSearch<BitmapTextNode>("count");
			if(_count == null) 
				throw new ViewVerificationException("Can not find field _count");
		}



		public void itemTextStates_hide_anim()
		{
			Log.Info("Sending event itemTextStates hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}

		/// <summary>
		/// With marshal set to false, the event is sent immediately on the current thread and the
		/// log line is skipped. The default, true, logs and uses ContextMarshaller.Marshal.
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
		/// The same show event as the _Sync variant, but always logged and always passed to
		/// MarshalAsync.
		/// </summary>
		public void itemTextStates_show()
		{
			Log.Info("Sending event itemTextStates show");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("show")));
		}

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
