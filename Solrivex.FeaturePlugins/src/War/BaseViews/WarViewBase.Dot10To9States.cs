/*
 * Sends fixed string events to the state machines of the nodes held in _dot_Hearts_10,
 * _dot_Clubs_10, _dot_Spades_10, _dot_Diamonds_9 and _dot_Hearts_9. Each method wraps one
 * hard-coded event name in a ParamEvent<string> and passes it to that node's
 * StateMachine.SendEvent. Methods without a suffix log the event, then hand the send to
 * Pulse.ContextMarshaller.MarshalAsync with Game as the target. The _Sync variants take a marshal
 * flag that defaults to true: true logs and goes through ContextMarshaller.Marshal, and false
 * sends at once with no log entry. Apart from those fields and Game, the methods share no state,
 * so the order of events is set entirely by the callers.
 */
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
namespace Solrivex.FeaturePlugins.War.BaseViews
{
	public partial class WarViewBase : Node
	{
		 /// <summary>
		 /// With the default marshal = true, the event reaches the state machine only through
		 /// ContextMarshaller.Marshal with Game. Passing false skips both the marshaller and the
		 /// log entry, so use it only when the caller is already in the context that Game stands
		 /// for.
		 /// </summary>
		 public void dot_Hearts_10_dot_silver_static_Sync(bool marshal = true) {
	        // This flag is the only difference between the two paths; the event string and the
	        // target node are the same in both branches.
	        if(marshal)
	        {
	            // The log is written before the delegate is handed over, so the entry appears even
	            // if the send later fails or runs after a delay.
	            Log.Info("Sending event dot_Hearts_10 dot_silver_static");
	                // The anonymous delegate captures this rather than the node itself, so the
	                // marshaller may run it in another context without the field being copied
	                // first.
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        // _dot_Hearts_10 is read when the delegate body runs, not when it is
	                        // queued. If the field is reassigned in between, the new node gets the
	                        // event, and if it is null at that moment a NullReferenceException is
	                        // thrown inside the delegate.
	                        this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	                });
	        }
	        else
	        {
	            
	                    // The unmarshalled path sends the event inside this call and writes no log
	                    // entry, so these sends leave no trace in the log.
	                    this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	        }
	    }
	
		 /// <summary>
		 /// This variant has no flag and always goes through MarshalAsync. It suits callers that
		 /// only need the event queued for Game's context, not delivered by the time the call
		 /// returns.
		 /// </summary>
		 public void dot_Hearts_10_gift_active_static() {
	       Log.Info("Sending event dot_Hearts_10 gift_active_static");
	            // Whatever MarshalAsync returns is not kept here, so the caller cannot observe
	            // when the delegate finishes or whether it threw.
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    // "gift_active_static" is a separate string from "gift_active", and the
	                    // two are sent by separate methods. The exact text is the only thing that
	                    // tells the events apart, so a typo here sends a different event.
	                    this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	            });
	    }
	    /// <summary>
	    /// Calling dot_Hearts_10_gift_active_static_Sync() logs "Sending event dot_Hearts_10
	    /// gift_active_static" and uses Marshal. Calling it with false sends the same event
	    /// straight to _dot_Hearts_10 with no log entry.
	    /// </summary>
	    public void dot_Hearts_10_gift_active_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_10 gift_active_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	                });
	        }
	        else
	        {
	            
	            // Null handling is the same on this path: a null _dot_Hearts_10 throws here in the
	            // caller's own call, not inside a marshalled delegate.
	            this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	        }
	    }

	    
	    
	 /// <summary>
	 /// Sends "dot_silver" without the _static suffix, which is a different event from the one sent
	 /// by dot_Hearts_10_dot_silver_static_Sync.
	 /// </summary>
	 public void dot_Hearts_10_dot_silver() {
	       Log.Info("Sending event dot_Hearts_10 dot_silver");
	            // Game is passed as the first argument on every marshalled send in this class, so
	            // all of these deliveries target the same context object.
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	            });
	    }
	    /// <summary>
	    /// The synchronous counterpart of dot_Hearts_10_dot_silver: same event string, but it uses
	    /// Marshal instead of MarshalAsync and can skip marshalling through its flag.
	    /// </summary>
	    public void dot_Hearts_10_dot_silver_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_10 dot_silver");
	                // Log text and event string are written out separately in each method, so
	                // changing the event name means editing both literals to keep the log
	                // accurate.
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	        }
	    }
	 /// <summary>
	 /// Queues "gift_active" for _dot_Hearts_10. The log line uses the pattern "Sending event
	 /// &lt;node&gt; &lt;event&gt;", which makes entries searchable by field name.
	 /// </summary>
	 public void dot_Hearts_10_gift_active() {
	       Log.Info("Sending event dot_Hearts_10 gift_active");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	            });
	    }
	    /// <summary>
	    /// Each ParamEvent is built inside the delegate, so a new instance is created per delivery
	    /// and no event object is shared between calls.
	    /// </summary>
	    public void dot_Hearts_10_gift_active_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_10 gift_active");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	        }
	    }
	    /// <summary>
	    /// Queues "gift_basic" for _dot_Hearts_10 through MarshalAsync, logging first.
	    /// </summary>
	    public void dot_Hearts_10_gift_basic() {
	       Log.Info("Sending event dot_Hearts_10 gift_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	            });
	    }
	    /// <summary>
	    /// Here marshal = false goes straight to SendEvent in the else branch; with true, the same
	    /// send is wrapped for Marshal with Game.
	    /// </summary>
	    public void dot_Hearts_10_gift_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_10 gift_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	        }
	    }
	    
	    /// <summary>
	    /// Sends "dot_basic" for _dot_Hearts_10, the last event in this group of methods for that
	    /// node.
	    /// </summary>
	    public void dot_Hearts_10_dot_basic() {
	       Log.Info("Sending event dot_Hearts_10 dot_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	            });
	    }
	    /// <summary>
	    /// Like every _Sync method here, its only input is the marshal flag; the node and the event
	    /// are fixed by the method name and body.
	    /// </summary>
	    public void dot_Hearts_10_dot_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_10 dot_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	                });
	        }
	        else
	        {
	            
	            // Direct send, with no log entry, when the caller passes false.
	            this._dot_Hearts_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	        }
	    }
	    

    
	 /// <summary>
	 /// The methods for _dot_Clubs_10 follow the same pattern as those for _dot_Hearts_10, but
	 /// target the Clubs field, starting with "dot_hide".
	 /// </summary>
	 public void dot_Clubs_10_dot_hide() {
	       Log.Info("Sending event dot_Clubs_10 dot_hide");
	            // Queued through MarshalAsync with Game, so the hide event is delivered by the
	            // marshaller rather than inside this call.
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    // A null _dot_Clubs_10 at delivery time throws inside the delegate, where
	                    // this method cannot catch it.
	                    this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	            });
	    }
	    /// <summary>
	    /// Calling dot_Clubs_10_dot_hide_Sync(false) sends "dot_hide" to _dot_Clubs_10 before
	    /// returning and logs nothing. Calling it with no argument logs "Sending event dot_Clubs_10
	    /// dot_hide" and goes through Marshal.
	    /// </summary>
	    public void dot_Clubs_10_dot_hide_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Clubs_10 dot_hide");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	                });
	        }
	        else
	        {
	            
	            // The unmarshalled branch does not touch Game, so it works even when Game is not
	            // set.
	            this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	        }
	    }
	 /// <summary>
	 /// Sends "dot_silver_static" to _dot_Clubs_10 through MarshalAsync.
	 /// </summary>
	 public void dot_Clubs_10_dot_silver_static() {
	       Log.Info("Sending event dot_Clubs_10 dot_silver_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	            });
	    }
	    /// <summary>
	    /// The synchronous form of the previous method: the flag chooses between Marshal with a log
	    /// entry and a direct, unlogged send.
	    /// </summary>
	    public void dot_Clubs_10_dot_silver_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Clubs_10 dot_silver_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active_static" to _dot_Clubs_10 through MarshalAsync, logging first.
	 /// </summary>
	 public void dot_Clubs_10_gift_active_static() {
	       Log.Info("Sending event dot_Clubs_10 gift_active_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	            });
	    }
	    /// <summary>
	    /// Both branches construct an identical ParamEvent&lt;string&gt;, so only the delivery
	    /// route and the logging differ.
	    /// </summary>
	    public void dot_Clubs_10_gift_active_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Clubs_10 gift_active_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	        }
	    }
	    
	    
	 /// <summary>
	 /// Sends "dot_silver" to _dot_Clubs_10 through MarshalAsync.
	 /// </summary>
	 public void dot_Clubs_10_dot_silver() {
	       Log.Info("Sending event dot_Clubs_10 dot_silver");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	            });
	    }
	    /// <summary>
	    /// The marshal flag defaults to true, so omitting the argument always takes the logged,
	    /// marshalled route.
	    /// </summary>
	    public void dot_Clubs_10_dot_silver_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Clubs_10 dot_silver");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active" to _dot_Clubs_10 through MarshalAsync.
	 /// </summary>
	 public void dot_Clubs_10_gift_active() {
	       Log.Info("Sending event dot_Clubs_10 gift_active");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	            });
	    }
	    /// <summary>
	    /// The lambda reads this._dot_Clubs_10 only at delivery time, so the node that receives the
	    /// event is whichever one the field holds then.
	    /// </summary>
	    public void dot_Clubs_10_gift_active_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Clubs_10 gift_active");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	        }
	    }
	    /// <summary>
	    /// Sends "gift_basic" to _dot_Clubs_10 through MarshalAsync.
	    /// </summary>
	    public void dot_Clubs_10_gift_basic() {
	       Log.Info("Sending event dot_Clubs_10 gift_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	            });
	    }
	    /// <summary>
	    /// Synchronous form: true sends the event through Marshal with Game, and false calls
	    /// SendEvent in place.
	    /// </summary>
	    public void dot_Clubs_10_gift_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Clubs_10 gift_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	        }
	    }
	    
	    /// <summary>
	    /// Sends "dot_basic" to _dot_Clubs_10 through MarshalAsync, logging first.
	    /// </summary>
	    public void dot_Clubs_10_dot_basic() {
	       Log.Info("Sending event dot_Clubs_10 dot_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	            });
	    }
	    /// <summary>
	    /// Last _Sync method for _dot_Clubs_10; same routing rules as the others.
	    /// </summary>
	    public void dot_Clubs_10_dot_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Clubs_10 dot_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Clubs_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	        }
	    }
	    

    
	 /// <summary>
	 /// The same set of events for _dot_Spades_10, beginning with "dot_hide" through MarshalAsync.
	 /// </summary>
	 public void dot_Spades_10_dot_hide() {
	       Log.Info("Sending event dot_Spades_10 dot_hide");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	            });
	    }
	    /// <summary>
	    /// Calling dot_Spades_10_dot_hide_Sync() logs and uses Marshal; with false it sends
	    /// directly, with no log entry.
	    /// </summary>
	    public void dot_Spades_10_dot_hide_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Spades_10 dot_hide");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	        }
	    }
	 /// <summary>
	 /// Sends "dot_silver_static" to _dot_Spades_10 through MarshalAsync.
	 /// </summary>
	 public void dot_Spades_10_dot_silver_static() {
	       Log.Info("Sending event dot_Spades_10 dot_silver_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	            });
	    }
	    /// <summary>
	    /// The flag picks Marshal with a log entry, or a direct send without one.
	    /// </summary>
	    public void dot_Spades_10_dot_silver_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Spades_10 dot_silver_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active_static" to _dot_Spades_10 through MarshalAsync.
	 /// </summary>
	 public void dot_Spades_10_gift_active_static() {
	       Log.Info("Sending event dot_Spades_10 gift_active_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	            });
	    }
	    /// <summary>
	    /// The event string must match the one in dot_Spades_10_gift_active_static, so that both
	    /// routes deliver the same event.
	    /// </summary>
	    public void dot_Spades_10_gift_active_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Spades_10 gift_active_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	        }
	    }
	    
	    
	 /// <summary>
	 /// Sends "dot_silver" to _dot_Spades_10 through MarshalAsync.
	 /// </summary>
	 public void dot_Spades_10_dot_silver() {
	       Log.Info("Sending event dot_Spades_10 dot_silver");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	            });
	    }
	    /// <summary>
	    /// Synchronous form of dot_Spades_10_dot_silver; passing false skips Game entirely.
	    /// </summary>
	    public void dot_Spades_10_dot_silver_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Spades_10 dot_silver");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active" to _dot_Spades_10 through MarshalAsync.
	 /// </summary>
	 public void dot_Spades_10_gift_active() {
	       Log.Info("Sending event dot_Spades_10 gift_active");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	            });
	    }
	    /// <summary>
	    /// Same two-way routing: Marshal plus log when true, direct send when false.
	    /// </summary>
	    public void dot_Spades_10_gift_active_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Spades_10 gift_active");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	        }
	    }
	    /// <summary>
	    /// Sends "gift_basic" to _dot_Spades_10 through MarshalAsync.
	    /// </summary>
	    public void dot_Spades_10_gift_basic() {
	       Log.Info("Sending event dot_Spades_10 gift_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	            });
	    }
	    public void dot_Spades_10_gift_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Spades_10 gift_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	        }
	    }
	    
	    /// <summary>
	    /// Sends "dot_basic" to _dot_Spades_10 through MarshalAsync.
	    /// </summary>
	    public void dot_Spades_10_dot_basic() {
	       Log.Info("Sending event dot_Spades_10 dot_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	            });
	    }
	    /// <summary>
	    /// On the direct branch, a null _dot_Spades_10 throws NullReferenceException in the
	    /// caller's own call.
	    /// </summary>
	    public void dot_Spades_10_dot_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Spades_10 dot_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Spades_10.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	        }
	    }
	    

    
	 /// <summary>
	 /// The same event methods for _dot_Diamonds_9, starting with "dot_hide" through MarshalAsync.
	 /// </summary>
	 public void dot_Diamonds_9_dot_hide() {
	       Log.Info("Sending event dot_Diamonds_9 dot_hide");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	            });
	    }
	    /// <summary>
	    /// Calling dot_Diamonds_9_dot_hide_Sync(true) logs "Sending event dot_Diamonds_9 dot_hide"
	    /// and hands the send to Marshal; calling it with false sends immediately.
	    /// </summary>
	    public void dot_Diamonds_9_dot_hide_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Diamonds_9 dot_hide");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	        }
	    }
	 /// <summary>
	 /// Sends "dot_silver_static" to _dot_Diamonds_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Diamonds_9_dot_silver_static() {
	       Log.Info("Sending event dot_Diamonds_9 dot_silver_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	            });
	    }
	    public void dot_Diamonds_9_dot_silver_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Diamonds_9 dot_silver_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active_static" to _dot_Diamonds_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Diamonds_9_gift_active_static() {
	       Log.Info("Sending event dot_Diamonds_9 gift_active_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	            });
	    }
	    public void dot_Diamonds_9_gift_active_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Diamonds_9 gift_active_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	        }
	    }
	    
	    
	 /// <summary>
	 /// Sends "dot_silver" to _dot_Diamonds_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Diamonds_9_dot_silver() {
	       Log.Info("Sending event dot_Diamonds_9 dot_silver");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	            });
	    }
	    public void dot_Diamonds_9_dot_silver_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Diamonds_9 dot_silver");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active" to _dot_Diamonds_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Diamonds_9_gift_active() {
	       Log.Info("Sending event dot_Diamonds_9 gift_active");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	            });
	    }
	    public void dot_Diamonds_9_gift_active_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Diamonds_9 gift_active");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	        }
	    }
	    /// <summary>
	    /// Sends "gift_basic" to _dot_Diamonds_9 through MarshalAsync.
	    /// </summary>
	    public void dot_Diamonds_9_gift_basic() {
	       Log.Info("Sending event dot_Diamonds_9 gift_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	            });
	    }
	    public void dot_Diamonds_9_gift_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Diamonds_9 gift_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	        }
	    }
	    
	    /// <summary>
	    /// Sends "dot_basic" to _dot_Diamonds_9 through MarshalAsync.
	    /// </summary>
	    public void dot_Diamonds_9_dot_basic() {
	       Log.Info("Sending event dot_Diamonds_9 dot_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	            });
	    }
	    /// <summary>
	    /// With false, this sends "dot_basic" to _dot_Diamonds_9 without logging and without using
	    /// Game.
	    /// </summary>
	    public void dot_Diamonds_9_dot_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Diamonds_9 dot_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Diamonds_9.StateMachine.SendEvent(new ParamEvent<string>("dot_basic"));
	        }
	    }
	    

    
	 /// <summary>
	 /// The same event methods for _dot_Hearts_9, starting with "dot_hide" through MarshalAsync.
	 /// </summary>
	 public void dot_Hearts_9_dot_hide() {
	       Log.Info("Sending event dot_Hearts_9 dot_hide");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	            });
	    }
	    /// <summary>
	    /// Sync form of the hide event for _dot_Hearts_9; the default flag logs and marshals.
	    /// </summary>
	    public void dot_Hearts_9_dot_hide_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_9 dot_hide");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_hide"));
	        }
	    }
	 /// <summary>
	 /// Sends "dot_silver_static" to _dot_Hearts_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Hearts_9_dot_silver_static() {
	       Log.Info("Sending event dot_Hearts_9 dot_silver_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	            });
	    }
	    public void dot_Hearts_9_dot_silver_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_9 dot_silver_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver_static"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active_static" to _dot_Hearts_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Hearts_9_gift_active_static() {
	       Log.Info("Sending event dot_Hearts_9 gift_active_static");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	            });
	    }
	    public void dot_Hearts_9_gift_active_static_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_9 gift_active_static");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active_static"));
	        }
	    }
	    
	    
	 /// <summary>
	 /// Sends "dot_silver" to _dot_Hearts_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Hearts_9_dot_silver() {
	       Log.Info("Sending event dot_Hearts_9 dot_silver");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	            });
	    }
	    public void dot_Hearts_9_dot_silver_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_9 dot_silver");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("dot_silver"));
	        }
	    }
	 /// <summary>
	 /// Sends "gift_active" to _dot_Hearts_9 through MarshalAsync.
	 /// </summary>
	 public void dot_Hearts_9_gift_active() {
	       Log.Info("Sending event dot_Hearts_9 gift_active");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	            });
	    }
	    public void dot_Hearts_9_gift_active_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_9 gift_active");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	                });
	        }
	        else
	        {
	            
	            this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_active"));
	        }
	    }
	    /// <summary>
	    /// Sends "gift_basic" to _dot_Hearts_9 through MarshalAsync, logging first.
	    /// </summary>
	    public void dot_Hearts_9_gift_basic() {
	       Log.Info("Sending event dot_Hearts_9 gift_basic");
	            Pulse.ContextMarshaller.MarshalAsync(Game, delegate()
	            {
	                    this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	            });
	    }
	    /// <summary>
	    /// Last method in this partial class: true logs and marshals "gift_basic" to _dot_Hearts_9,
	    /// and false sends it directly.
	    /// </summary>
	    public void dot_Hearts_9_gift_basic_Sync(bool marshal = true) {
	        if(marshal)
	        {
	            Log.Info("Sending event dot_Hearts_9 gift_basic");
	                Pulse.ContextMarshaller.Marshal(Game, delegate()
	                {
	                        this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	                });
	        }
	        else
	        {
	            
	            // No log entry is written on this path, matching every other unmarshalled branch
	            // here.
	            this._dot_Hearts_9.StateMachine.SendEvent(new ParamEvent<string>("gift_basic"));
	        }
	    }
	    

    
	}
}
