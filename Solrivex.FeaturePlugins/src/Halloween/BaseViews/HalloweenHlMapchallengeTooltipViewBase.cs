/*
 * Adopts a loaded scene subtree, locates its Modes node once in the constructor, and exposes one
 * method pair for each named event the Modes state machine receives. There are nine events: show
 * and hide for top, right, bottom and left, plus tooltip_empty. Each plain method logs and passes
 * a SendEvent lambda to ContextMarshaller.MarshalAsync with the Game. Each _Sync method takes a
 * marshal flag, true by default, that picks ContextMarshaller.Marshal with logging or a direct
 * send without it. The class only sends events and keeps no record of which tooltip was last
 * shown, so pairing a show with its hide is up to callers.
 */
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Halloween.BaseViews
{
    public class HalloweenHlMapchallengeTooltipViewBase : Node
	{
        private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("HalloweenHlMapchallengeTooltipViewBase");
		protected Node _root;
		protected Node _modes;

		public Node SceneRoot
		{
			get { return _root; }
		}

		public Node Modes
		{
			get { return _modes; }
		}


        /// <summary>
        /// Takes the game and content manager from root, matches its BoundingRect and attaches root
        /// before looking up Modes, so a missing Modes node throws ViewVerificationException from
        /// here.
        /// </summary>
        public HalloweenHlMapchallengeTooltipViewBase(Node root) : base(root.Game, root.ContentManager)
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
        /// The lookup uses the node name "Modes", while the exception text names the field _modes.
        /// </summary>
        private void InitializeComponent(Node root)
		{
			_root = root;
			_modes = _root.BfSearch<Node>("Modes");
			if(_modes == null) throw new ViewVerificationException("Can not find field _modes");

		}

		/// <summary>
		/// Nothing here tracks state, so calling this when the top tooltip is not shown still sends
		/// the event and leaves the reaction to the state machine.
		/// </summary>
		public void Modes_tooltip_top_hide()
		{
		    Log.Info("Sending event Modes tooltip_top_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide")));
		}

		/// <summary>
		/// With marshal true it logs and then calls Marshal; with false it calls SendEvent directly
		/// and logs nothing. For example, Modes_tooltip_top_hide_Sync(false) delivers
		/// "tooltip_top_hide" to _modes.StateMachine before it returns.
		/// </summary>
		public void Modes_tooltip_top_hide_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_top_hide");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_hide"));
		    }
			
		}
		/// <summary>
		/// Show and hide methods are independent calls, and showing the right tooltip sends no hide
		/// event for the other sides.
		/// </summary>
		public void Modes_tooltip_right_show()
		{
		    Log.Info("Sending event Modes tooltip_right_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_show")));
		}

		public void Modes_tooltip_right_show_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_right_show");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_show")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_show"));
		    }
			
		}
		public void Modes_tooltip_top_show()
		{
		    Log.Info("Sending event Modes tooltip_top_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show")));
		}

		public void Modes_tooltip_top_show_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_top_show");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_top_show"));
		    }
			
		}
		public void Modes_tooltip_bottom_show()
		{
		    Log.Info("Sending event Modes tooltip_bottom_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show")));
		}

		public void Modes_tooltip_bottom_show_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_bottom_show");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_show"));
		    }
			
		}
		/// <summary>
		/// The plain and _Sync forms of one event can be mixed, since both target the same _modes
		/// state machine.
		/// </summary>
		public void Modes_tooltip_bottom_hide()
		{
		    Log.Info("Sending event Modes tooltip_bottom_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide")));
		}

		public void Modes_tooltip_bottom_hide_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_bottom_hide");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_bottom_hide"));
		    }
			
		}
		public void Modes_tooltip_left_show()
		{
		    Log.Info("Sending event Modes tooltip_left_show");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_show")));
		}

		public void Modes_tooltip_left_show_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_left_show");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_show")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_show"));
		    }
			
		}
		public void Modes_tooltip_left_hide()
		{
		    Log.Info("Sending event Modes tooltip_left_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_hide")));
		}

		public void Modes_tooltip_left_hide_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_left_hide");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_hide")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_left_hide"));
		    }
			
		}
		public void Modes_tooltip_right_hide()
		{
		    Log.Info("Sending event Modes tooltip_right_hide");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_hide")));
		}

		public void Modes_tooltip_right_hide_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_right_hide");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_hide")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_right_hide"));
		    }
			
		}
		/// <summary>
		/// tooltip_empty is the only event not tied to a side, and it is sent the same way as the
		/// others.
		/// </summary>
		public void Modes_tooltip_empty()
		{
		    Log.Info("Sending event Modes tooltip_empty");
			ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		}

		/// <summary>
		/// As with the other _Sync methods, the flag only decides the route, and the event name and
		/// target stay the same whichever branch runs.
		/// </summary>
		public void Modes_tooltip_empty_Sync(bool marshal= true)
		{
		    if(marshal)
		    {
		        Log.Info("Sending event Modes tooltip_empty");
			ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty")));
		    }
		    else
		    {
		        _modes.StateMachine.SendEvent(new ParamEvent<string>("tooltip_empty"));
		    }
			
		}		
	}
}
