/*
 * Binds a loaded scene subtree to a typed view whose methods send fixed string events to two of
 * its nodes. The constructor copies the root's bounds, adds the root as a child and fills
 * protected fields by searching for named nodes, throwing ViewVerificationException when one is
 * absent. Each event has an async-marshalled method and a _Sync method. The _Sync method either
 * goes through ContextMarshaller.Marshal or, with marshal false, calls the state machine directly.
 * Read-only properties expose the same node references the fields hold.
 */
using Pulse;
using Pulse.Scene;
using Pulse.Components;
using Pulse.Events;
using MetroLog;
using Solrivex.Common.View;

namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    public class AlbumHlFeaturesItemsalbum_8ViewBase : Node
    {
		protected Node _root;
		protected Node _badgeNew;
		protected Node _albumContent;
		protected BitmapTextNode _cardsCountTxt;

		public Node SceneRoot { get { return _root; } }
		public Node BadgeNew { get { return _badgeNew; } }
		public Node AlbumContent { get { return _albumContent; } }
		public BitmapTextNode CardsCountTxt { get { return _cardsCountTxt; } }
		/// <summary>
		/// Game and ContentManager come from root, so root must already belong to a game when
		/// passed in. AddChild runs before the lookups, so a failed lookup throws with root already
		/// attached.
		/// </summary>
		public AlbumHlFeaturesItemsalbum_8ViewBase(Node root) : base(root.Game, root.ContentManager)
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
/// Each BfSearch result is null-checked before the next step. For example, if albumContent is found
/// but has no "cardsCountTxt" beneath it, the constructor fails even when that name exists
/// elsewhere under root.
/// </summary>
private void InitializeComponent(Node root)
        {
			_root = root;
			
			_badgeNew = _root.BfSearch<Node>("badgeNew");
            if (_badgeNew == null)
            	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _badgeNew");
            
			_albumContent = _root.BfSearch<Node>("albumContent");
            if (_albumContent == null)
            	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _albumContent");
            _cardsCountTxt = _albumContent.BfSearch<BitmapTextNode>("cardsCountTxt");
            if (_cardsCountTxt == null)
            	throw new Solrivex.Common.View.ViewVerificationException("Can not find field _cardsCountTxt");
        }
		
		public void badgeNew_show_static()
		{
			Log.Info("Sending event badgeNew show_static");
			// The send is wrapped in a lambda for ContextMarshaller.MarshalAsync; the lambda reads
			// _badgeNew only when executed.
			ContextMarshaller.MarshalAsync(Game, ()=> _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")));
		}
		public void badgeNew_show_static_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
		    	Log.Info("Sending event badgeNew show_static");
		    	ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static")));
		    }
		    else
		    {
		        _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show_static"));
		    }
		}
		public void badgeNew_show()
		{
			Log.Info("Sending event badgeNew show");
			ContextMarshaller.MarshalAsync(Game, ()=> _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		}
		/// <summary>
		/// marshal true logs and hands the lambda to ContextMarshaller.Marshal; false skips both
		/// the log and the marshaller and sends on the caller's thread.
		/// </summary>
		public void badgeNew_show_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
		    	Log.Info("Sending event badgeNew show");
		    	ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show")));
		    }
		    else
		    {
		        _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("show"));
		    }
		}
		public void badgeNew_hide()
		{
			Log.Info("Sending event badgeNew hide");
			ContextMarshaller.MarshalAsync(Game, ()=> _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		}
		public void badgeNew_hide_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
		    	Log.Info("Sending event badgeNew hide");
		    	ContextMarshaller.Marshal(Game, () => _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide")));
		    }
		    else
		    {
		        _badgeNew.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("hide"));
		    }
		}
		public void albumContent_complete()
		{
			Log.Info("Sending event albumContent complete");
			// albumContent methods follow the badge pattern but target _albumContent's state
			// machine with "complete" or "counter".
			ContextMarshaller.MarshalAsync(Game, ()=> _albumContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("complete")));
		}
		public void albumContent_complete_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
		    	Log.Info("Sending event albumContent complete");
		    	ContextMarshaller.Marshal(Game, () => _albumContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("complete")));
		    }
		    else
		    {
		        _albumContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("complete"));
		    }
		}
		public void albumContent_counter()
		{
			Log.Info("Sending event albumContent counter");
			ContextMarshaller.MarshalAsync(Game, ()=> _albumContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter")));
		}
		/// <summary>
		/// Calling with no argument takes marshal true, so it logs and uses Marshal rather than
		/// MarshalAsync.
		/// </summary>
		public void albumContent_counter_Sync(bool marshal = true)
		{
		    if (marshal)
		    {
		    	Log.Info("Sending event albumContent counter");
		    	ContextMarshaller.Marshal(Game, () => _albumContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter")));
		    }
		    else
		    {
		        _albumContent.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("counter"));
		    }
		}

		/// <summary>
		/// Static initializers finish before the type is first used, which lets the constructor log
		/// through this field despite its placement last.
		/// </summary>
		private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlFeaturesItemsalbum_8ViewBase");
    }
}
