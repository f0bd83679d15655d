/*
 * Wraps a loaded scene subtree as a booster item view with a count label and three duration text
 * nodes. The constructor attaches the root and resolves five named nodes, throwing
 * ViewVerificationException at the first one missing. count is found from inside itemTextStates.
 * durationInSeconds, formatMinutes and formatHours are found from the root. Only itemTextStates
 * has event methods. They send hide_anim, hide or show to its state machine, either through
 * ContextMarshaller.MarshalAsync, through ContextMarshaller.Marshal, or directly when a _Sync call
 * passes false.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.RubyRush.BaseViews
{
	public class RubyRushItemsexperience_booster_battle_passViewBase : Node
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RubyRushItemsexperience_booster_battle_passViewBase");

		protected Node _root;
		protected Node _itemTextStates;
		protected BitmapTextNode _count;
		protected BitmapTextNode _durationInSeconds;
		protected BitmapTextNode _formatMinutes;
		protected BitmapTextNode _formatHours;

		public Node SceneRoot { get { return _root; } }
		public Node ItemTextStates { get { return _itemTextStates; } }
		public BitmapTextNode Count { get { return _count; } }
		public BitmapTextNode DurationInSeconds { get { return _durationInSeconds; } }
		public BitmapTextNode FormatMinutes { get { return _formatMinutes; } }
		public BitmapTextNode FormatHours { get { return _formatHours; } }

		/// <summary>
		/// root must not be null, since the base constructor reads its Game and ContentManager. All
		/// five lookups run after AddChild, and any failure propagates out of the constructor.
		/// </summary>
		public RubyRushItemsexperience_booster_battle_passViewBase(Node root)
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
		/// Lookups run in a fixed order and stop at the first missing node. For example, if
		/// formatMinutes is absent, _formatHours is never assigned and the exception names
		/// _formatMinutes. count depends on _itemTextStates being found first. The three duration
		/// nodes do not.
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
			_durationInSeconds = _root.BfSearch<BitmapTextNode>("durationInSeconds");
			if(_durationInSeconds == null) 
				throw new ViewVerificationException("Can not find field _durationInSeconds");
			_formatMinutes = _root.BfSearch<BitmapTextNode>("formatMinutes");
			if(_formatMinutes == null) 
				throw new ViewVerificationException("Can not find field _formatMinutes");
			_formatHours = _root.BfSearch<BitmapTextNode>("formatHours");
			if(_formatHours == null) 
				throw new ViewVerificationException("Can not find field _formatHours");
		}



		public void itemTextStates_hide_anim()
		{
			Log.Info("Sending event itemTextStates hide_anim");
			Pulse.ContextMarshaller.MarshalAsync(Game, ()=>_itemTextStates.StateMachine.SendEvent(new ParamEvent<string>("hide_anim")));
		}

		/// <summary>
		/// When marshal is false, the call skips logging and sends hide_anim directly on the
		/// calling thread.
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

		/// <summary>
		/// The default marshal value of true logs and marshals through ContextMarshaller.Marshal.
		/// Passing false sends show immediately with no log line.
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
