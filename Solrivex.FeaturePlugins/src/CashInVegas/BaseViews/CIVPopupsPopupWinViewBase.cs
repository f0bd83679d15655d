/*
 * Wraps a loaded popup scene (a root node) as a Node subclass and gives code typed access to its
 * named children and their state machines. The constructor adopts the root's bounding rect, adds
 * the root as a child and calls InitializeComponent. That method resolves every named descendant
 * with BfSearch, each search starting from the parent it found just before, and throws
 * ViewVerificationException at the first name it cannot find. Each pair of public methods sends
 * one fixed string event to one node's state machine: the plain version hands it to
 * ContextMarshaller.MarshalAsync, and the _Sync version uses ContextMarshaller.Marshal or, when
 * asked, sends it directly. Clicks on the collect button are forwarded through collectBtnClicked
 * until Dispose detaches the handler.
 */
using System;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Events;
using Pulse.Components;
using System.Xml.Serialization;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
  /// <summary>
  /// Subclasses get the resolved nodes through the protected fields and can override
  /// OncollectBtnClicked. They must not reassign _collectBtn without moving the Clicked
  /// subscription, because Dispose unsubscribes from whatever that field holds.
  /// </summary>
  public class CIVPopupsPopupWinViewBase : Node {

    /// <summary>
    /// One logger shared by all instances. Constructor and lifecycle calls log at Trace level;
    /// event sends and clicks log at Info level.
    /// </summary>
    private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("CIVPopupsPopupWinViewBase");

    /// <summary>
    /// Holds the exact node passed to the constructor, which is also this view's only child added
    /// here. It is not the view itself.
    /// </summary>
    protected Node  _root;
    
    /// <summary>
    /// Resolved under _root. The content subtree and the collect button are both searched for under
    /// it, so it must be found first.
    /// </summary>
    protected Node  _modes;
    
    /// <summary>
    /// Resolved under _modes. Eight of the fields that follow are searched for inside this node.
    /// </summary>
    protected Node  _content;
    
    /// <summary>
    /// Resolved under _content. _gWheelsTxt is searched for inside it.
    /// </summary>
    protected Node  _g_wheelsText;
    
    protected BitmapTextNode  _gWheelsTxt;
    
    /// <summary>
    /// Resolved under _content, and it is the search scope for _xpTxt.
    /// </summary>
    protected Node  _xp_blastText;
    
    protected BitmapTextNode  _xpTxt;
    
    /// <summary>
    /// Searched for directly under _content, not under a text container. No event methods in this
    /// class target it.
    /// </summary>
    protected BitmapTextNode  _coinsTxt;
    
    /// <summary>
    /// Resolved and checked like the others, but no event methods in this class target it.
    /// </summary>
    protected Node  _turbo_winsText;
    
    /// <summary>
    /// Resolved under _content. It is both the target of the contestText_one/many events and the
    /// search scope for _contestTxt.
    /// </summary>
    protected Node  _contestText;
    
    protected BitmapTextNode  _contestTxt;
    
    protected Node  _wheels;
    
    /// <summary>
    /// Resolved under _content. _minutes is searched for inside it.
    /// </summary>
    protected Node  _xpBadge;
    
    protected BitmapTextNode  _minutes;
    
    /// <summary>
    /// Resolved under _content. It is the target of the text_one/many events and the search scope
    /// for _fsTxt.
    /// </summary>
    protected Node  _text;
    
    protected BitmapTextNode  _fsTxt;
    
    /// <summary>
    /// Resolved under _modes, not _content. Its Clicked event is subscribed in InitializeComponent
    /// and unsubscribed in Dispose.
    /// </summary>
    protected ButtonNode  _collectBtn;
    
    /// <summary>
    /// Returns the wrapped root passed to the constructor. The view node that contains it is this
    /// object itself.
    /// </summary>
    public Node SceneRoot{ get { return _root; } }
    
    public Node Modes{ get { return _modes; } }
    
    public Node Content{ get { return _content; } }
    
    public Node G_wheelsText{ get { return _g_wheelsText; } }
    
    public BitmapTextNode GWheelsTxt{ get { return _gWheelsTxt; } }
    
    public Node Xp_blastText{ get { return _xp_blastText; } }
    
    public BitmapTextNode XpTxt{ get { return _xpTxt; } }
    
    public BitmapTextNode CoinsTxt{ get { return _coinsTxt; } }
    
    public Node Turbo_winsText{ get { return _turbo_winsText; } }
    
    public Node ContestText{ get { return _contestText; } }
    
    public BitmapTextNode ContestTxt{ get { return _contestTxt; } }
    
    public Node Wheels{ get { return _wheels; } }
    
    public Node XpBadge{ get { return _xpBadge; } }
    
    public BitmapTextNode Minutes{ get { return _minutes; } }
    
    public Node Text{ get { return _text; } }
    
    public BitmapTextNode FsTxt{ get { return _fsTxt; } }
    
    public ButtonNode CollectBtn{ get { return _collectBtn; } }
    
    /// <summary>
    /// Raised by OncollectBtnClicked each time the collect button's Clicked fires. It is raised on
    /// whatever thread or context the button raises Clicked on.
    /// </summary>
    public event Action collectBtnClicked;
    
    /// <summary>
    /// The order of steps matters. Game and ContentManager come from root, so a null root throws
    /// NullReferenceException before any logging. The bounding rect is copied before the root is
    /// attached. If InitializeComponent throws, the root has already been added as a child.
    /// </summary>
    public CIVPopupsPopupWinViewBase(Node root): base(root.Game, root.ContentManager)
    {
            
      Log.Trace("Constructor");
           
      // The view takes the root's bounds as they are at construction time. Later changes to
      // root.BoundingRect are not copied here.
      BoundingRect = root.BoundingRect;
      
      AddChild(root);

      // This runs last, so every field is null until the subtree is attached and searchable.
      InitializeComponent(root);
    }
    
    /// <summary>
    /// Adds only a trace line. All real initialization work happens in base.OnInitialize.
    /// </summary>
    protected override void OnInitialize()
    {
      Log.Trace("OnInitialize");

      base.OnInitialize();

    }
    
    /// <summary>
    /// Adds only a trace line before deferring to the base teardown.
    /// </summary>
    protected override void OnDeinitialize()
    {
      Log.Trace("OnDeinitialize");

      base.OnDeinitialize();
      
    }

    
    /// <summary>
    /// Logs, then queues the "hide" send through MarshalAsync with this view's Game. The lambda
    /// reads _modes when it runs, not when it is queued.
    /// </summary>
    public void Modes_hide()
    {
         Log.Info("Sending event Modes hide");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
            );
            
    } 

    /// <summary>
    /// When marshal is true, this logs and passes the send to ContextMarshaller.Marshal. When it is
    /// false, it sends on the caller's thread with no log line. For example, Modes_hide_Sync(false)
    /// delivers "hide" to _modes immediately.
    /// </summary>
    public void Modes_hide_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event Modes hide");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
            }
            
    } 
    
    
    /// <summary>
    /// Same pattern as Modes_hide, but sends "show" to the _modes state machine.
    /// </summary>
    public void Modes_show()
    {
         Log.Info("Sending event Modes show");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
            );
            
    } 

    /// <summary>
    /// Counterpart of Modes_hide_Sync for "show". Only the marshalled branch writes a log line.
    /// </summary>
    public void Modes_show_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event Modes show");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _modes.StateMachine.SendEvent(new ParamEvent<string>("show"))
                );
            }
            else
            {
                _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
            }
            
    } 
    
    
    /// <summary>
    /// First of six event pairs that drive the _content state machine. The others send
    /// "free_spins", "coins", "turbo_wins", "xp_blast" and "contest". Each pair differs only in the
    /// string sent.
    /// </summary>
    public void content_g_wheels()
    {
         Log.Info("Sending event content g_wheels");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _content.StateMachine.SendEvent(new ParamEvent<string>("g_wheels"))
            );
            
    } 

    /// <summary>
    /// With marshal false, "g_wheels" reaches _content's state machine right away on the current
    /// thread.
    /// </summary>
    public void content_g_wheels_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event content g_wheels");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _content.StateMachine.SendEvent(new ParamEvent<string>("g_wheels"))
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("g_wheels"));
            }
            
    } 
    
    
    /// <summary>
    /// Sends "free_spins" to _content. No field in this class is resolved for a free-spins text
    /// node by that name. _fsTxt sits under _text.
    /// </summary>
    public void content_free_spins()
    {
         Log.Info("Sending event content free_spins");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _content.StateMachine.SendEvent(new ParamEvent<string>("free_spins"))
            );
            
    } 

    /// <summary>
    /// The marshalled branch logs and uses Marshal; the direct branch sends "free_spins" silently.
    /// </summary>
    public void content_free_spins_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event content free_spins");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _content.StateMachine.SendEvent(new ParamEvent<string>("free_spins"))
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("free_spins"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "coins" for _content through MarshalAsync.
    /// </summary>
    public void content_coins()
    {
         Log.Info("Sending event content coins");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _content.StateMachine.SendEvent(new ParamEvent<string>("coins"))
            );
            
    } 

    /// <summary>
    /// Synchronous-path variant for "coins", with the same logging split as the other _Sync
    /// methods.
    /// </summary>
    public void content_coins_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event content coins");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _content.StateMachine.SendEvent(new ParamEvent<string>("coins"))
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("coins"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "turbo_wins" for _content. The _turbo_winsText node has no state-machine methods of
    /// its own in this class.
    /// </summary>
    public void content_turbo_wins()
    {
         Log.Info("Sending event content turbo_wins");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _content.StateMachine.SendEvent(new ParamEvent<string>("turbo_wins"))
            );
            
    } 

    /// <summary>
    /// Variant for "turbo_wins". When marshal is false, the event is sent immediately without
    /// logging.
    /// </summary>
    public void content_turbo_wins_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event content turbo_wins");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _content.StateMachine.SendEvent(new ParamEvent<string>("turbo_wins"))
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("turbo_wins"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "xp_blast" for _content.
    /// </summary>
    public void content_xp_blast()
    {
         Log.Info("Sending event content xp_blast");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _content.StateMachine.SendEvent(new ParamEvent<string>("xp_blast"))
            );
            
    } 

    /// <summary>
    /// Variant for "xp_blast", with the same marshal/direct split.
    /// </summary>
    public void content_xp_blast_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event content xp_blast");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _content.StateMachine.SendEvent(new ParamEvent<string>("xp_blast"))
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("xp_blast"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "contest" for the _content state machine. The contest text node's own "one"/"many"
    /// events are sent separately through contestText_one and contestText_many.
    /// </summary>
    public void content_contest()
    {
         Log.Info("Sending event content contest");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _content.StateMachine.SendEvent(new ParamEvent<string>("contest"))
            );
            
    } 

    /// <summary>
    /// Variant for "contest". Only the marshalled branch logs.
    /// </summary>
    public void content_contest_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event content contest");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _content.StateMachine.SendEvent(new ParamEvent<string>("contest"))
                );
            }
            else
            {
                _content.StateMachine.SendEvent(new ParamEvent<string>("contest"));
            }
            
    } 
    
    
    /// <summary>
    /// Sends "one" to _g_wheelsText, not to _content. Its sibling pair sends "many". The same
    /// one/many pairs exist for the xp_blast, contest and free-spins text nodes.
    /// </summary>
    public void g_wheelsText_one()
    {
         Log.Info("Sending event g_wheelsText one");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _g_wheelsText.StateMachine.SendEvent(new ParamEvent<string>("one"))
            );
            
    } 

    /// <summary>
    /// With marshal false, "one" is sent directly to _g_wheelsText without logging.
    /// </summary>
    public void g_wheelsText_one_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event g_wheelsText one");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _g_wheelsText.StateMachine.SendEvent(new ParamEvent<string>("one"))
                );
            }
            else
            {
                _g_wheelsText.StateMachine.SendEvent(new ParamEvent<string>("one"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "many" for _g_wheelsText.
    /// </summary>
    public void g_wheelsText_many()
    {
         Log.Info("Sending event g_wheelsText many");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _g_wheelsText.StateMachine.SendEvent(new ParamEvent<string>("many"))
            );
            
    } 

    /// <summary>
    /// Variant for "many" on _g_wheelsText.
    /// </summary>
    public void g_wheelsText_many_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event g_wheelsText many");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _g_wheelsText.StateMachine.SendEvent(new ParamEvent<string>("many"))
                );
            }
            else
            {
                _g_wheelsText.StateMachine.SendEvent(new ParamEvent<string>("many"));
            }
            
    } 
    
    
    /// <summary>
    /// Sends "one" to _xp_blastText's state machine through MarshalAsync.
    /// </summary>
    public void xp_blastText_one()
    {
         Log.Info("Sending event xp_blastText one");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _xp_blastText.StateMachine.SendEvent(new ParamEvent<string>("one"))
            );
            
    } 

    /// <summary>
    /// Variant for "one" on _xp_blastText, using Marshal or a direct send depending on marshal.
    /// </summary>
    public void xp_blastText_one_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event xp_blastText one");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _xp_blastText.StateMachine.SendEvent(new ParamEvent<string>("one"))
                );
            }
            else
            {
                _xp_blastText.StateMachine.SendEvent(new ParamEvent<string>("one"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "many" for _xp_blastText.
    /// </summary>
    public void xp_blastText_many()
    {
         Log.Info("Sending event xp_blastText many");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _xp_blastText.StateMachine.SendEvent(new ParamEvent<string>("many"))
            );
            
    } 

    /// <summary>
    /// Variant for "many" on _xp_blastText.
    /// </summary>
    public void xp_blastText_many_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event xp_blastText many");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _xp_blastText.StateMachine.SendEvent(new ParamEvent<string>("many"))
                );
            }
            else
            {
                _xp_blastText.StateMachine.SendEvent(new ParamEvent<string>("many"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "one" for _contestText.
    /// </summary>
    public void contestText_one()
    {
         Log.Info("Sending event contestText one");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _contestText.StateMachine.SendEvent(new ParamEvent<string>("one"))
            );
            
    } 

    /// <summary>
    /// Variant for "one" on _contestText.
    /// </summary>
    public void contestText_one_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event contestText one");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _contestText.StateMachine.SendEvent(new ParamEvent<string>("one"))
                );
            }
            else
            {
                _contestText.StateMachine.SendEvent(new ParamEvent<string>("one"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "many" for _contestText.
    /// </summary>
    public void contestText_many()
    {
         Log.Info("Sending event contestText many");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _contestText.StateMachine.SendEvent(new ParamEvent<string>("many"))
            );
            
    } 

    /// <summary>
    /// Variant for "many" on _contestText.
    /// </summary>
    public void contestText_many_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event contestText many");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _contestText.StateMachine.SendEvent(new ParamEvent<string>("many"))
                );
            }
            else
            {
                _contestText.StateMachine.SendEvent(new ParamEvent<string>("many"));
            }
            
    } 
    
    
    /// <summary>
    /// First of three pairs for the _wheels node. The three events are "bonus", "mega" and "epic".
    /// </summary>
    public void wheels_bonus()
    {
         Log.Info("Sending event wheels bonus");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _wheels.StateMachine.SendEvent(new ParamEvent<string>("bonus"))
            );
            
    } 

    /// <summary>
    /// Variant for "bonus". A direct call with marshal false logs nothing.
    /// </summary>
    public void wheels_bonus_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event wheels bonus");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _wheels.StateMachine.SendEvent(new ParamEvent<string>("bonus"))
                );
            }
            else
            {
                _wheels.StateMachine.SendEvent(new ParamEvent<string>("bonus"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "mega" for _wheels.
    /// </summary>
    public void wheels_mega()
    {
         Log.Info("Sending event wheels mega");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _wheels.StateMachine.SendEvent(new ParamEvent<string>("mega"))
            );
            
    } 

    /// <summary>
    /// Variant for "mega" on _wheels.
    /// </summary>
    public void wheels_mega_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event wheels mega");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _wheels.StateMachine.SendEvent(new ParamEvent<string>("mega"))
                );
            }
            else
            {
                _wheels.StateMachine.SendEvent(new ParamEvent<string>("mega"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "epic" for _wheels.
    /// </summary>
    public void wheels_epic()
    {
         Log.Info("Sending event wheels epic");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _wheels.StateMachine.SendEvent(new ParamEvent<string>("epic"))
            );
            
    } 

    /// <summary>
    /// Variant for "epic" on _wheels.
    /// </summary>
    public void wheels_epic_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event wheels epic");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _wheels.StateMachine.SendEvent(new ParamEvent<string>("epic"))
                );
            }
            else
            {
                _wheels.StateMachine.SendEvent(new ParamEvent<string>("epic"));
            }
            
    } 
    
    
    /// <summary>
    /// Sends "min" to _xpBadge, the node that contains the _minutes text. Its sibling pair sends
    /// "default".
    /// </summary>
    public void xpBadge_min()
    {
         Log.Info("Sending event xpBadge min");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("min"))
            );
            
    } 

    /// <summary>
    /// Variant for "min" on _xpBadge.
    /// </summary>
    public void xpBadge_min_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event xpBadge min");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("min"))
                );
            }
            else
            {
                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("min"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "default" for _xpBadge.
    /// </summary>
    public void xpBadge_default()
    {
         Log.Info("Sending event xpBadge default");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("default"))
            );
            
    } 

    /// <summary>
    /// Variant for "default" on _xpBadge.
    /// </summary>
    public void xpBadge_default_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event xpBadge default");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("default"))
                );
            }
            else
            {
                _xpBadge.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
            
    } 
    
    
    /// <summary>
    /// Sends "one" to the _text node, which contains _fsTxt.
    /// </summary>
    public void text_one()
    {
         Log.Info("Sending event text one");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _text.StateMachine.SendEvent(new ParamEvent<string>("one"))
            );
            
    } 

    /// <summary>
    /// Variant for "one" on _text.
    /// </summary>
    public void text_one_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event text one");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _text.StateMachine.SendEvent(new ParamEvent<string>("one"))
                );
            }
            else
            {
                _text.StateMachine.SendEvent(new ParamEvent<string>("one"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "many" for _text.
    /// </summary>
    public void text_many()
    {
         Log.Info("Sending event text many");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _text.StateMachine.SendEvent(new ParamEvent<string>("many"))
            );
            
    } 

    /// <summary>
    /// Variant for "many" on _text.
    /// </summary>
    public void text_many_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event text many");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _text.StateMachine.SendEvent(new ParamEvent<string>("many"))
                );
            }
            else
            {
                _text.StateMachine.SendEvent(new ParamEvent<string>("many"));
            }
            
    } 
    
    
    /// <summary>
    /// Sends "play" to the collect button's state machine. This does not affect the Clicked
    /// subscription or collectBtnClicked.
    /// </summary>
    public void collectBtn_play()
    {
         Log.Info("Sending event collectBtn play");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play"))
            );
            
    } 

    /// <summary>
    /// Variant for "play" on _collectBtn.
    /// </summary>
    public void collectBtn_play_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event collectBtn play");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play"))
                );
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("play"));
            }
            
    } 
    
    
    /// <summary>
    /// Queues "stop" for _collectBtn's state machine.
    /// </summary>
    public void collectBtn_stop()
    {
         Log.Info("Sending event collectBtn stop");
           
            
            
            ContextMarshaller.MarshalAsync(Game, () =>
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"))
            );
            
    } 

    /// <summary>
    /// Variant for "stop" on _collectBtn, with the same logging split as the other _Sync methods.
    /// </summary>
    public void collectBtn_stop_Sync(bool marshal = true)
    {
        
           
            if(marshal)
            {
                Log.Info("Sending event collectBtn stop");
                
                
                ContextMarshaller.Marshal(Game, () =>
                    _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"))
                );
            }
            else
            {
                _collectBtn.StateMachine.SendEvent(new ParamEvent<string>("stop"));
            }
            
    } 
    
    
    
    /// <summary>
    /// This is the handler attached to _collectBtn.Clicked. With no subscribers, the
    /// null-conditional call does nothing after logging. An override that skips base stops
    /// collectBtnClicked from firing.
    /// </summary>
    protected virtual void OncollectBtnClicked()
    {
        Log.Info("collectBtnClicked");    
        
        collectBtnClicked?.Invoke();
    }
    
    
    /// <summary>
    /// Detaches the click handler before base disposal, so the button no longer calls into this
    /// view afterwards. The null check skips the unsubscribe when _collectBtn was never assigned.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        Log.Trace("Dispose");
            
        
        if(_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked ;
    
        base.Dispose(disposing);
    }
    
    
    /// <summary>
    /// Each lookup searches inside a node found earlier, so the statements must stay in
    /// parent-before-child order. The first missing name throws with a message naming that field,
    /// which leaves every later field null. The Clicked subscription comes last, so it is attached
    /// only when all lookups succeed.
    /// </summary>
    private void InitializeComponent(Node root)
    {
            
            _root = root;
            
      
      _modes = _root.BfSearch<Node>("Modes");
      
      if(_modes == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _modes");
      _content = _modes.BfSearch<Node>("content");
      
      if(_content == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _content");
      _g_wheelsText = _content.BfSearch<Node>("g_wheelsText");
      
      if(_g_wheelsText == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _g_wheelsText");
      _gWheelsTxt = _g_wheelsText.BfSearch<BitmapTextNode>("gWheelsTxt");
      
      if(_gWheelsTxt == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _gWheelsTxt");
      _xp_blastText = _content.BfSearch<Node>("xp_blastText");
      
      if(_xp_blastText == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _xp_blastText");
      _xpTxt = _xp_blastText.BfSearch<BitmapTextNode>("xpTxt");
      
      if(_xpTxt == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _xpTxt");
      _coinsTxt = _content.BfSearch<BitmapTextNode>("coinsTxt");
      
      if(_coinsTxt == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _coinsTxt");
      _turbo_winsText = _content.BfSearch<Node>("turbo_winsText");
      
      if(_turbo_winsText == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _turbo_winsText");
      _contestText = _content.BfSearch<Node>("contestText");
      
      if(_contestText == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _contestText");
      _contestTxt = _contestText.BfSearch<BitmapTextNode>("contestTxt");
      
      if(_contestTxt == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _contestTxt");
      _wheels = _content.BfSearch<Node>("wheels");
      
      if(_wheels == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _wheels");
      _xpBadge = _content.BfSearch<Node>("xpBadge");
      
      if(_xpBadge == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _xpBadge");
      _minutes = _xpBadge.BfSearch<BitmapTextNode>("minutes");
      
      if(_minutes == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _minutes");
      _text = _content.BfSearch<Node>("text");
      
      if(_text == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _text");
      _fsTxt = _text.BfSearch<BitmapTextNode>("fsTxt");
      
      if(_fsTxt == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _fsTxt");
      _collectBtn = _modes.BfSearch<ButtonNode>("collectBtn");
      
      if(_collectBtn == null) throw new global::Solrivex.Common.View.ViewVerificationException("Can not find field _collectBtn");
      _collectBtn.Clicked +=OncollectBtnClicked;
      
    }
  }
}
