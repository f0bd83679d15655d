/*
 * Wraps a loaded scene node as the piggy-bank button view. The constructor adopts the node, then
 * resolves seven named descendants by breadth-first search and stores them in protected fields,
 * each with a read-only property. Six of those nodes get method pairs that send one fixed string
 * event to their state machine. The plain method hands the send to ContextMarshaller.MarshalAsync
 * with this view's Game, and the _Sync method goes through Marshal or, on request, calls directly.
 * The open button's Clicked runs through OnopenBtnClicked to the public openBtnClicked event, and
 * Dispose removes that subscription. This class sets every field once during construction and
 * never reassigns it, so every send method depends on construction having completed.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse.Events;
using System;
using Pulse.Components;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
    /// <summary>
    /// View base for the piggy-bank button: wraps a scene root, resolves its named children and
    /// exposes state-machine events for each of them.
    /// </summary>
    public class RedBeardTreasurePiggyBtnViewBase : Node
    {
        /// <summary>
        /// One logger is shared by every instance under a fixed category name, so log lines from
        /// all piggy-bank views look alike and cannot be told apart by instance.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("RedBeardTreasurePiggyBtnViewBase");
        /// <summary>
        /// Holds the same node that the constructor passed to AddChild; SceneRoot returns it.
        /// Subclasses can read the fields directly because they are protected.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// The parent searched for openBtn, maxedOutStates, multiplierFlagStates and piggyAnim. A
        /// node with one of those names elsewhere under the root, outside Modes, is not found by
        /// those lookups.
        /// </summary>
        protected Node _modes;
        protected ButtonNode _openBtn;
        protected Node _saleBadgeStates;
        protected Node _maxedOutStates;
        protected Node _multiplierFlagStates;
        /// <summary>
        /// The only resolved node with no event methods here. Text shown next to the multiplier
        /// flag is set through MultiplierFlagText.
        /// </summary>
        protected BitmapTextNode _multiplierFlagText;
        protected Node _piggyAnim;
        /// <summary>
        /// Each property returns the field as stored, with no lookup or check, so it reflects
        /// whatever InitializeComponent found.
        /// </summary>
        public Node SceneRoot => _root;
        public Node Modes => _modes;
        public ButtonNode OpenBtn => _openBtn;
        public Node SaleBadgeStates => _saleBadgeStates;
        public Node MaxedOutStates => _maxedOutStates;
        public Node MultiplierFlagStates => _multiplierFlagStates;
        public BitmapTextNode MultiplierFlagText => _multiplierFlagText;
        public Node PiggyAnim => _piggyAnim;
        /// <summary>
        /// A parameterless Action, so handlers learn only that a click happened, with no sender or
        /// position.
        /// </summary>
        public event Action openBtnClicked;
        /// <summary>
        /// The root's Game and ContentManager are passed to the base; the root is adopted as a
        /// child and its bounds copied before the children are looked up, so a missing child throws
        /// from the constructor.
        /// </summary>
        public RedBeardTreasurePiggyBtnViewBase( Node root ) : base( root.Game, root.ContentManager )
        {
            Log.Trace( "Constructor" );
            // The root's rectangle is read once here. Later changes to the root's bounds are not
            // followed by any code in this class.
            BoundingRect = root.BoundingRect;
            // After this call the root belongs to this view's child list, so it takes part in
            // whatever the base Node does for its children.
            AddChild( root );
            // Must run after AddChild so that every field is set before any public method can use
            // it.
            InitializeComponent( root );
        }
        /// <summary>
        /// Adds only trace logging. The base call must stay, or the base initialization of this
        /// node would be skipped.
        /// </summary>
        protected override void OnInitialize()
        {
            Log.Trace( "OnInitialize" );
            base.OnInitialize();
        }
        /// <summary>
        /// Mirror of OnInitialize: trace, then base deinitialization, which must not be dropped.
        /// </summary>
        protected override void OnDeinitialize()
        {
            Log.Trace( "OnDeinitialize" );
            base.OnDeinitialize();
        }
        /// <summary>
        /// Each lookup searches under an already found parent, so the order matters: openBtn must
        /// exist before saleBadgeStates is searched, and multiplierFlagStates before
        /// multiplierFlagText. Any name not found throws ViewVerificationException rather than
        /// leaving a null field.
        /// </summary>
        private void InitializeComponent( Node root )
        {
            _root = root;
            _modes = _root.BfSearch<Node>( "Modes" );
            if ( _modes == null )
                throw new ViewVerificationException( "Can not find field _modes" );
            _openBtn = _modes.BfSearch<ButtonNode>( "openBtn" );
            if ( _openBtn == null )
                throw new ViewVerificationException( "Can not find field _openBtn" );
            _saleBadgeStates = _openBtn.BfSearch<Node>( "saleBadgeStates" );
            if ( _saleBadgeStates == null )
                throw new ViewVerificationException( "Can not find field _saleBadgeStates" );
            _maxedOutStates = _modes.BfSearch<Node>( "maxedOutStates" );
            if ( _maxedOutStates == null )
                throw new ViewVerificationException( "Can not find field _maxedOutStates" );
            _multiplierFlagStates = _modes.BfSearch<Node>( "multiplierFlagStates" );
            if ( _multiplierFlagStates == null )
                throw new ViewVerificationException( "Can not find field _multiplierFlagStates" );
            _multiplierFlagText = _multiplierFlagStates.BfSearch<BitmapTextNode>( "multiplierFlagText" );
            if ( _multiplierFlagText == null )
                throw new ViewVerificationException( "Can not find field _multiplierFlagText" );
            _piggyAnim = _modes.BfSearch<Node>( "piggyAnim" );
            if ( _piggyAnim == null )
                throw new ViewVerificationException( "Can not find field _piggyAnim" );
            _openBtn.Clicked += OnopenBtnClicked;
        }
        /// <summary>
        /// The plain variant queues the event with MarshalAsync and does not wait; the _Sync
        /// variant below waits for it through Marshal.
        /// </summary>
        public void Modes_show()
        {
            // The log is written on the calling thread when the request is made, before the event
            // reaches the state machine.
            Log.Info( "Sending event Modes show" );
            // The lambda reads _modes and builds a new ParamEvent when it runs on the game side,
            // so each call sends its own event object.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<String>( "show" ) ) );
        }
        /// <summary>
        /// marshal true sends through ContextMarshaller.Marshal and logs; false calls the state
        /// machine on the current thread without logging, so use it only on the game thread.
        /// </summary>
        public void Modes_show_Sync( Boolean marshal = true )
        {
            // The default is true, so a call with no argument takes the marshalled, logged path.
            if ( marshal )
            {
                Log.Info( "Sending event Modes show" );
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<String>( "show" ) ) );
            }
            else
            {
                // Because this branch writes no log, a trace of events sent this way will not
                // appear in the log.
                _modes.StateMachine.SendEvent( new ParamEvent<String>( "show" ) );
            }
            
        }
        /// <summary>
        /// Sends "hide" with the same queued pattern as Modes_show. No current state is checked
        /// here, so two calls send two events, and the state machine decides what the second one
        /// does.
        /// </summary>
        public void Modes_hide()
        {
            Log.Info( "Sending event Modes hide" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<String>( "hide" ) ) );
        }
        /// <summary>
        /// Same three-way behaviour as Modes_show_Sync, with the "hide" event.
        /// </summary>
        public void Modes_hide_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event Modes hide" );
                Pulse.ContextMarshaller.Marshal(Game, () => _modes.StateMachine.SendEvent( new ParamEvent<String>( "hide" ) ) );
            }
            else
            {
                _modes.StateMachine.SendEvent( new ParamEvent<String>( "hide" ) );
            }
            
        }
        /// <summary>
        /// The event name "spund_play" is sent exactly as written and has to match the name defined
        /// in the openBtn state machine.
        /// </summary>
        public void openBtn_spund_play()
        {
            // Queues the event through MarshalAsync with this view's Game, like the other plain
            // senders.
            Log.Info( "Sending event openBtn spund_play" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "spund_play" ) ) );
        }
        public void openBtn_spund_play_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event openBtn spund_play" );
                Pulse.ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "spund_play" ) ) );
            }
            else
            {
                _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "spund_play" ) );
            }
            
        }
        /// <summary>
        /// Counterpart of openBtn_spund_play; it sends "spund_stop" to the same openBtn state
        /// machine.
        /// </summary>
        public void openBtn_spund_stop()
        {
            Log.Info( "Sending event openBtn spund_stop" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "spund_stop" ) ) );
        }
        public void openBtn_spund_stop_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event openBtn spund_stop" );
                Pulse.ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "spund_stop" ) ) );
            }
            else
            {
                _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "spund_stop" ) );
            }
            
        }
        /// <summary>
        /// Targets only the openBtn state machine, not Modes. Hiding the whole group is done by
        /// Modes_hide, a different node and a different event.
        /// </summary>
        public void openBtn_hide_btn()
        {
            Log.Info( "Sending event openBtn hide_btn" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "hide_btn" ) ) );
        }
        /// <summary>
        /// With marshal false the event goes straight to openBtn's state machine on the current
        /// thread.
        /// </summary>
        public void openBtn_hide_btn_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event openBtn hide_btn" );
                Pulse.ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "hide_btn" ) ) );
            }
            else
            {
                _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "hide_btn" ) );
            }
            
        }
        /// <summary>
        /// Sends "dis" to the openBtn state machine; this changes only the animation state, and
        /// Clicked is still subscribed.
        /// </summary>
        public void openBtn_dis()
        {
            Log.Info( "Sending event openBtn dis" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "dis" ) ) );
        }
        public void openBtn_dis_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event openBtn dis" );
                Pulse.ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "dis" ) ) );
            }
            else
            {
                _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "dis" ) );
            }
            
        }
        /// <summary>
        /// Sends "up" to the openBtn state machine. Like "dis", this is only a state event and does
        /// not touch the Clicked subscription.
        /// </summary>
        public void openBtn_up()
        {
            Log.Info( "Sending event openBtn up" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "up" ) ) );
        }
        /// <summary>
        /// Same pattern as the other _Sync senders, with the "up" event.
        /// </summary>
        public void openBtn_up_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event openBtn up" );
                Pulse.ContextMarshaller.Marshal(Game, () => _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "up" ) ) );
            }
            else
            {
                _openBtn.StateMachine.SendEvent( new ParamEvent<String>( "up" ) );
            }
            
        }
        /// <summary>
        /// saleBadgeStates was looked up under openBtn, so these events drive a badge that sits
        /// inside the button.
        /// </summary>
        public void saleBadgeStates_sale_show()
        {
            Log.Info( "Sending event saleBadgeStates sale_show" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent( new ParamEvent<String>( "sale_show" ) ) );
        }
        public void saleBadgeStates_sale_show_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event saleBadgeStates sale_show" );
                Pulse.ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent( new ParamEvent<String>( "sale_show" ) ) );
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent( new ParamEvent<String>( "sale_show" ) );
            }
            
        }
        /// <summary>
        /// Counterpart of saleBadgeStates_sale_show; it targets the same badge node inside openBtn.
        /// </summary>
        public void saleBadgeStates_sale_hide()
        {
            Log.Info( "Sending event saleBadgeStates sale_hide" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _saleBadgeStates.StateMachine.SendEvent( new ParamEvent<String>( "sale_hide" ) ) );
        }
        public void saleBadgeStates_sale_hide_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event saleBadgeStates sale_hide" );
                Pulse.ContextMarshaller.Marshal(Game, () => _saleBadgeStates.StateMachine.SendEvent( new ParamEvent<String>( "sale_hide" ) ) );
            }
            else
            {
                _saleBadgeStates.StateMachine.SendEvent( new ParamEvent<String>( "sale_hide" ) );
            }
            
        }
        /// <summary>
        /// maxedOutStates was found under Modes, not under openBtn, so this state machine is
        /// separate from the button's and from the sale badge.
        /// </summary>
        public void maxedOutStates_maxedOut_show()
        {
            Log.Info( "Sending event maxedOutStates maxedOut_show" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent( new ParamEvent<String>( "maxedOut_show" ) ) );
        }
        public void maxedOutStates_maxedOut_show_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event maxedOutStates maxedOut_show" );
                Pulse.ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent( new ParamEvent<String>( "maxedOut_show" ) ) );
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent( new ParamEvent<String>( "maxedOut_show" ) );
            }
            
        }
        /// <summary>
        /// Sends "maxedOut_hide" to the same node as maxedOutStates_maxedOut_show.
        /// </summary>
        public void maxedOutStates_maxedOut_hide()
        {
            Log.Info( "Sending event maxedOutStates maxedOut_hide" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _maxedOutStates.StateMachine.SendEvent( new ParamEvent<String>( "maxedOut_hide" ) ) );
        }
        public void maxedOutStates_maxedOut_hide_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event maxedOutStates maxedOut_hide" );
                Pulse.ContextMarshaller.Marshal(Game, () => _maxedOutStates.StateMachine.SendEvent( new ParamEvent<String>( "maxedOut_hide" ) ) );
            }
            else
            {
                _maxedOutStates.StateMachine.SendEvent( new ParamEvent<String>( "maxedOut_hide" ) );
            }
            
        }
        /// <summary>
        /// This only switches the flag state; the number shown comes from MultiplierFlagText, which
        /// callers set themselves.
        /// </summary>
        public void multiplierFlagStates_flag_show()
        {
            Log.Info( "Sending event multiplierFlagStates flag_show" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates.StateMachine.SendEvent( new ParamEvent<String>( "flag_show" ) ) );
        }
        public void multiplierFlagStates_flag_show_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event multiplierFlagStates flag_show" );
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates.StateMachine.SendEvent( new ParamEvent<String>( "flag_show" ) ) );
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent( new ParamEvent<String>( "flag_show" ) );
            }
            
        }
        /// <summary>
        /// Switches the flag state back. MultiplierFlagText keeps whatever text it was given.
        /// </summary>
        public void multiplierFlagStates_flag_hide()
        {
            Log.Info( "Sending event multiplierFlagStates flag_hide" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _multiplierFlagStates.StateMachine.SendEvent( new ParamEvent<String>( "flag_hide" ) ) );
        }
        public void multiplierFlagStates_flag_hide_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event multiplierFlagStates flag_hide" );
                Pulse.ContextMarshaller.Marshal(Game, () => _multiplierFlagStates.StateMachine.SendEvent( new ParamEvent<String>( "flag_hide" ) ) );
            }
            else
            {
                _multiplierFlagStates.StateMachine.SendEvent( new ParamEvent<String>( "flag_hide" ) );
            }
            
        }
        /// <summary>
        /// piggyAnim has two events here, "piggy_static" and "piggy_idle". Which one plays first
        /// depends on the calls made, because none is sent during construction.
        /// </summary>
        public void piggyAnim_piggy_static()
        {
            Log.Info( "Sending event piggyAnim piggy_static" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyAnim.StateMachine.SendEvent( new ParamEvent<String>( "piggy_static" ) ) );
        }
        public void piggyAnim_piggy_static_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event piggyAnim piggy_static" );
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyAnim.StateMachine.SendEvent( new ParamEvent<String>( "piggy_static" ) ) );
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent( new ParamEvent<String>( "piggy_static" ) );
            }
            
        }
        /// <summary>
        /// Queued like piggyAnim_piggy_static. The two calls are independent, so their final order
        /// is the order in which the marshaller runs them.
        /// </summary>
        public void piggyAnim_piggy_idle()
        {
            Log.Info( "Sending event piggyAnim piggy_idle" );
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _piggyAnim.StateMachine.SendEvent( new ParamEvent<String>( "piggy_idle" ) ) );
        }
        public void piggyAnim_piggy_idle_Sync( Boolean marshal = true )
        {
            if ( marshal )
            {
                Log.Info( "Sending event piggyAnim piggy_idle" );
                Pulse.ContextMarshaller.Marshal(Game, () => _piggyAnim.StateMachine.SendEvent( new ParamEvent<String>( "piggy_idle" ) ) );
            }
            else
            {
                _piggyAnim.StateMachine.SendEvent( new ParamEvent<String>( "piggy_idle" ) );
            }
            
        }
        /// <summary>
        /// Logs the click, then raises openBtnClicked only when a listener is attached, so a click
        /// with no subscribers does nothing more.
        /// </summary>
        protected virtual void OnopenBtnClicked()
        {
            // Logged before the listener check, so every button click is recorded even when
            // nothing is subscribed.
            Log.Info( "openBtnClicked" );
            // The method is virtual. A subclass override that does not call this base version
            // stops openBtnClicked from being raised.
            if ( openBtnClicked != null )
            {
                openBtnClicked();
            }
            
        }
        /// <summary>
        /// Removes the Clicked handler taken in InitializeComponent before base disposal; the null
        /// check covers a constructor that threw before the button was found.
        /// </summary>
        protected override void Dispose( Boolean disposing )
        {
            Log.Trace( "Dispose" );
            // Removing the handler before base disposal stops the button from holding a delegate
            // to this view. In C#, removing a handler that was never added does nothing.
            if ( _openBtn != null ) _openBtn.Clicked -= OnopenBtnClicked;
            // base.Dispose is called whatever the value of disposing.
            base.Dispose( disposing );
        }
    }
}
