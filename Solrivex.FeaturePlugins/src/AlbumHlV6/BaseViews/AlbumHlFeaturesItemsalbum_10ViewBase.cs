/*
 * Wraps a loaded scene subtree in a view node, finds three named nodes inside it and forwards
 * named string events to the state machines of two of them. The constructor attaches the given
 * root as a child and resolves the nodes at once, so every event method relies on those fields
 * already being set. Each event has two forms. One hands the send to
 * ContextMarshaller.MarshalAsync. The other goes through ContextMarshaller.Marshal, or sends
 * directly on the calling thread when asked. A missing node stops construction with a
 * ViewVerificationException.
 */
using Pulse.Scene; 
using Pulse.Utils;
using Pulse.Events; 
using Pulse.Actions; 
using Pulse.Scene;
using Pulse.Components;
using Pulse.Video;
using Pulse;
using MetroLog;
using Solrivex.Common.View;
using Solrivex.BaseViews;
using Solrivex.Features;

// ReSharper disable once CheckNamespace
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews  
{  
  public class AlbumHlFeaturesItemsalbum_10ViewBase : Node {  
    /// <summary>
    /// Root node passed to the constructor; every lookup starts from it.
    /// </summary>
    protected Node _root; 
    protected Node _badgeNew; 
    protected Node _albumContent; 
    /// <summary>
    /// Looked up only beneath _albumContent, not across the whole root.
    /// </summary>
    protected BitmapTextNode _cardsCountTxt; 
    
    /// <summary>
    /// One static logger per class, shared by every instance and named after the class.
    /// </summary>
    private static readonly MetroLog.ILogger Log = MetroLog.LogManagerFactory.DefaultLogManager.GetLogger( "AlbumHlFeaturesItemsalbum_10ViewBase" );  

    public Node SceneRoot => _root;

    ///<summary>Sets/Gets the badgeNew node</summary>    
    public Node BadgeNew => _badgeNew;  

    ///<summary>Sets/Gets the albumContent node</summary>    
    public Node AlbumContent => _albumContent;  

    ///<summary>Sets/Gets the cardsCountTxt node</summary>    
    public BitmapTextNode CardsCountTxt => _cardsCountTxt; 

    /// <summary>
    /// The arguments are read from root before the base constructor runs, so a null root fails with
    /// a NullReferenceException before anything is logged.
    /// </summary>
    public AlbumHlFeaturesItemsalbum_10ViewBase( Node root ): base(root.Game, root.ContentManager ) { 
      Log.Trace( "Constructor" );
      BoundingRect = root.BoundingRect;
      // The root is attached before the lookups, so if InitializeComponent throws, the exception
      // leaves the constructor after the root has already been added as a child.
      AddChild( root );
      InitializeComponent( root );  
    }    

    protected override void OnInitialize() {
      Log.Trace( "OnInitialize" );
      
      base.OnInitialize();
    }

    protected override void OnDeinitialize() {
      Log.Trace( "OnDeinitialize" );

      base.OnDeinitialize();
    }

    /// <summary>
    /// Resolves the named nodes in order and throws at the first one missing; the text node can
    /// only be searched once _albumContent has been found.
    /// </summary>
    private void InitializeComponent( Node root ) { 
      _root = root; 
      _badgeNew = _root.BfSearch<Node>( "badgeNew" );
      if( _badgeNew == null ) throw new ViewVerificationException( "Can not find field _badgeNew" );
      _albumContent = _root.BfSearch<Node>( "albumContent" );
      if( _albumContent == null ) throw new ViewVerificationException( "Can not find field _albumContent" );
      _cardsCountTxt = _albumContent.BfSearch<BitmapTextNode>( "cardsCountTxt" );
      if( _cardsCountTxt == null ) throw new ViewVerificationException( "Can not find field _cardsCountTxt" );
    }

    public void badgeNew_show_static() {
      Log.Info( "Sending event badgeNew show_static" );
      
      // The lambda reads _badgeNew when it runs, not when this method is called.
      ContextMarshaller.MarshalAsync( Game, () => _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "show_static" ) ) );
    }

    public void badgeNew_show_static_Sync( bool marshal = true ) {
      // True logs and goes through ContextMarshaller.Marshal; false sends on the caller's thread
      // and writes no log entry.
      if( marshal ) {
        Log.Info( "Sending event badgeNew show_static" );
        ContextMarshaller.Marshal( Game, () => _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "show_static" ) ) );
      } else {
        _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "show_static" ) );
      }
    }

    public void badgeNew_show() {
      Log.Info( "Sending event badgeNew show" );
      
      ContextMarshaller.MarshalAsync( Game, () => _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "show" ) ) );
    }

    public void badgeNew_show_Sync( bool marshal = true ) {
      if( marshal ) {
        Log.Info( "Sending event badgeNew show" );
        ContextMarshaller.Marshal( Game, () => _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "show" ) ) );
      } else {
        _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "show" ) );
      }
    }

    public void badgeNew_hide() {
      Log.Info( "Sending event badgeNew hide" );
      
      ContextMarshaller.MarshalAsync( Game, () => _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
    }

    public void badgeNew_hide_Sync( bool marshal = true ) {
      if( marshal ) {
        Log.Info( "Sending event badgeNew hide" );
        ContextMarshaller.Marshal( Game, () => _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) ) );
      } else {
        _badgeNew.StateMachine.SendEvent( new ParamEvent<string>( "hide" ) );
      }
    }

    /// <summary>
    /// Same pattern as the badge methods, aimed at the state machine of _albumContent with the
    /// event "complete".
    /// </summary>
    public void albumContent_complete() {
      Log.Info( "Sending event albumContent complete" );
      
      ContextMarshaller.MarshalAsync( Game, () => _albumContent.StateMachine.SendEvent( new ParamEvent<string>( "complete" ) ) );
    }

    public void albumContent_complete_Sync( bool marshal = true ) {
      if( marshal ) {
        Log.Info( "Sending event albumContent complete" );
        ContextMarshaller.Marshal( Game, () => _albumContent.StateMachine.SendEvent( new ParamEvent<string>( "complete" ) ) );
      } else {
        _albumContent.StateMachine.SendEvent( new ParamEvent<string>( "complete" ) );
      }
    }

    public void albumContent_counter() {
      Log.Info( "Sending event albumContent counter" );
      
      ContextMarshaller.MarshalAsync( Game, () => _albumContent.StateMachine.SendEvent( new ParamEvent<string>( "counter" ) ) );
    }

    public void albumContent_counter_Sync( bool marshal = true ) {
      if( marshal ) {
        Log.Info( "Sending event albumContent counter" );
        ContextMarshaller.Marshal( Game, () => _albumContent.StateMachine.SendEvent( new ParamEvent<string>( "counter" ) ) );
      } else {
        _albumContent.StateMachine.SendEvent( new ParamEvent<string>( "counter" ) );
      }
    }
  }
}
