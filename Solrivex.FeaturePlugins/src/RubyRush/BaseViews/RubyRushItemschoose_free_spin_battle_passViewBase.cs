/*
 * Wraps a loaded scene subtree as a view whose text block can be shown and hidden. The constructor
 * attaches the given root as a child and looks up itemTextStates, then count inside it. The
 * lookups must succeed or construction fails. Callers read the nodes through the properties and
 * drive the itemTextStates state machine with the string events hide_anim, hide and show. Each
 * event has a method that always goes through ContextMarshaller.MarshalAsync and a _Sync method
 * that can use ContextMarshaller.Marshal or skip marshalling.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRushItemschoose_free_spin_battle_passViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemschoose_free_spin_battle_passViewBase");

		protected Node _root;
		protected Node _itemTextStates;
		protected BitmapTextNode _count;

		public Node SceneRoot { get { return _root; } }
		public Node ItemTextStates { get { return _itemTextStates; } }
		public BitmapTextNode Count { get { return _count; } }

		/// <summary>
		/// root must not be null, because the base constructor reads its Game and ContentManager.
		/// The lookups run after AddChild, so a missing node throws ViewVerificationException from
		/// the constructor with root already added as a child.
		/// </summary>
		public RubyRushItemschoose_free_spin_battle_passViewBase(Node root)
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
		/// Each lookup is checked for null before the next one uses it. The search for count starts
		/// at itemTextStates, not at the root, so count has to sit where that search can reach it.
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
			// The lambda reads _itemTextStates when the marshaller runs it, not when this method
			// is called.
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}

		/// <summary>
		/// When marshal is false, the event goes straight to the state machine on the calling
		/// thread and no Info line is logged. Only the marshalled branch logs.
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
