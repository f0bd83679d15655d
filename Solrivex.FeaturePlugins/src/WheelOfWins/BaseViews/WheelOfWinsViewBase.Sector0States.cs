/*
 * Sends named string events to the state machines of the wheel sector nodes _seg_8_sector_0,
 * _seg_12_sector_0 and _seg_16_sector_0, and to the sectroController nodes of segments 8 and 12,
 * with one public method per node and event. Most events have two entry points. The plain method
 * always logs, then passes a send lambda to Pulse.ContextMarshaller.MarshalAsync together with
 * Game. The _Sync method logs and uses Pulse.ContextMarshaller.Marshal when its marshal flag is
 * true, which is the default, or calls SendEvent immediately on the calling thread without logging
 * when it is false. None of these methods keeps state of its own, and each call builds a fresh
 * ParamEvent<string> around a hard-coded event name.
 */
using Pulse.Scene;
using Pulse.Events;
using MetroLog;

namespace Solrivex.FeaturePlugins.WheelOfWins.BaseViews
{
       public partial class WheelOfWinsViewBase : Node
       {
                                  /// <summary>
                                  /// With marshal left at its default of true, the call logs and
                                  /// hands a lambda to Marshal along with Game. With false, it
                                  /// calls SendEvent right here and also skips the log line, so an
                                  /// event sent with false leaves no trace in the log.
                                  /// </summary>
                                  public void seg_8_sector_0_valueAdd_black_Sync(bool marshal = true) 
                   {
                       // This branch is the only thing that separates the two paths. Both send the
                       // same literal "valueAdd_black" inside a new ParamEvent<string> built for
                       // this call, so nothing is reused between sends.
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 valueAdd_black");
                           // The lambda reads _seg_8_sector_0 when it runs, not when it is handed
                           // to Marshal. If the field is reassigned in between, the event goes to
                           // the newer node, and a null field throws inside the lambda rather than
                           // at this line.
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                       }
                       else
                       {
                           // No marshaller stands between caller and state machine here. A null
                           // _seg_8_sector_0 or StateMachine throws NullReferenceException
                           // straight into the caller, and any exception from SendEvent reaches
                           // the caller's own handlers.
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                       }
                   }       
                    /// <summary>
                    /// The plain form always logs, then gives the send to MarshalAsync with Game.
                    /// It returns void, so the caller gets no signal of when, or whether, the state
                    /// machine handled "value_white".
                    /// </summary>
                    public void seg_8_sector_0_value_white()
                   {
                       // The log text is typed by hand to mirror the field name and the event
                       // literal. Renaming either one means editing this string too, because
                       // nothing derives one from the other.
                       Log.Info("Sending event seg_8_sector_0 value_white");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                   }       
                       /// <summary>
                       /// This sends the same event as the method above. Choose it when the caller
                       /// wants Marshal instead of MarshalAsync, or passes false to send directly
                       /// on its own thread.
                       /// </summary>
                       public void seg_8_sector_0_value_white_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 value_white");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                       }
                       else
                       {
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                       }
                   }       
                    /// <summary>
                    /// The seg_8_sector_0 events come in pairs per colour: a value_ event and a
                    /// valueAdd_ event, for yellow, red, white and black. Each member of a pair is
                    /// a separate literal sent to the same state machine, so one does not imply the
                    /// other.
                    /// </summary>
                    public void seg_8_sector_0_valueAdd_yellow()
                   {
                       Log.Info("Sending event seg_8_sector_0 valueAdd_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                   }       
                       /// <summary>
                       /// Because marshal has a default value, a call written as
                       /// seg_8_sector_0_valueAdd_yellow_Sync() takes the marshalled, logged
                       /// branch. Only an explicit false reaches the direct SendEvent below.
                       /// </summary>
                       public void seg_8_sector_0_valueAdd_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 valueAdd_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                       }
                       else
                       {
                           // A typo in this literal still compiles and is still sent. Keep it
                           // identical to the literal in the marshalled branch above and in the
                           // plain method, since the three are written out separately.
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Calling value_yellow and then valueAdd_yellow through the plain forms hands
                    /// over two separate lambdas. The order in which they reach the state machine
                    /// is left to how MarshalAsync runs them, which this code does not set.
                    /// </summary>
                    public void seg_8_sector_0_value_yellow()
                   {
                       Log.Info("Sending event seg_8_sector_0 value_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                   }       
                       /// <summary>
                       /// The two branches differ only in the log line and the marshaller. A caller
                       /// that must not pass through the marshaller, for example one already
                       /// running inside a Marshal lambda, can use false here.
                       /// </summary>
                       public void seg_8_sector_0_value_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 value_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                       }
                       else
                       {
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_red" through MarshalAsync, the same as the other plain
                    /// forms. The Game argument is read at call time, while the target field is
                    /// read later, inside the lambda.
                    /// </summary>
                    public void seg_8_sector_0_valueAdd_red()
                   {
                       Log.Info("Sending event seg_8_sector_0 valueAdd_red");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                   }       
                       /// <summary>
                       /// For marshal true, the method waits on whatever Marshal does with the
                       /// lambda before returning. For false, it returns once SendEvent itself
                       /// returns.
                       /// </summary>
                       public void seg_8_sector_0_valueAdd_red_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 valueAdd_red");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                       }
                       else
                       {
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                       }
                   }       
                       /// <summary>
                       /// "value_red" and "valueAdd_red" are different strings to the state
                       /// machine. Swapping these two methods would send the other event without
                       /// any compile-time or runtime error from this code.
                       /// </summary>
                       public void seg_8_sector_0_value_red()
                   {
                       Log.Info("Sending event seg_8_sector_0 value_red");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                   }       
                       /// <summary>
                       /// The pattern matches every other _Sync method in this group, so a change
                       /// to logging or marshalling here has to be repeated in each of them to keep
                       /// the group consistent.
                       /// </summary>
                       public void seg_8_sector_0_value_red_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 value_red");
                           // The closure captures this, not the node. Marshal therefore keeps the
                           // whole view instance reachable until the lambda has run.
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                       }
                       else
                       {
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_white" through MarshalAsync. This is the white counterpart
                    /// of the valueAdd_ events above, sent to the same node as
                    /// seg_8_sector_0_value_white.
                    /// </summary>
                    public void seg_8_sector_0_valueAdd_white()
                   {
                       Log.Info("Sending event seg_8_sector_0 valueAdd_white");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                   }       
                       /// <summary>
                       /// With true, the call logs and sends through Marshal. With false, it sends
                       /// directly without logging. The event text "valueAdd_white" is the same on
                       /// both paths.
                       /// </summary>
                       public void seg_8_sector_0_valueAdd_white_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 valueAdd_white");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                       }
                       else
                       {
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                       }
                   }       
                    /// <summary>
                    /// Sends "value_black", which closes the value_ set for seg_8_sector_0. Its
                    /// valueAdd_black partner is the _Sync method at the top of this part of the
                    /// class.
                    /// </summary>
                    public void seg_8_sector_0_value_black()
                   {
                       Log.Info("Sending event seg_8_sector_0 value_black");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                   }       
                       /// <summary>
                       /// The event literal appears twice in this method, once per branch. Both
                       /// copies must be changed together, or the marshalled and direct paths will
                       /// send different events.
                       /// </summary>
                       public void seg_8_sector_0_value_black_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0 value_black");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                       }
                       else
                       {
                           _seg_8_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                       }
                   }       
                    /// <summary>
                    /// This targets _seg_8_sector_0sectroController, a node separate from
                    /// _seg_8_sector_0, so the event reaches a different state machine than the
                    /// colour events above. The sectroController_ prefix is part of the event text
                    /// itself.
                    /// </summary>
                    public void seg_8_sector_0sectroController_sectroController_increase_prize()
                   {
                       Log.Info("Sending event seg_8_sector_0sectroController sectroController_increase_prize");
                       // The log line names the controller field without an underscore between it
                       // and the event, matching the field name as written. Log searches should
                       // use that exact form.
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                   }       
                       /// <summary>
                       /// Same marshal switch as the sector methods: true logs and uses Marshal,
                       /// and false calls SendEvent directly on _seg_8_sector_0sectroController
                       /// without a log entry.
                       /// </summary>
                       public void seg_8_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0sectroController sectroController_increase_prize");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                       }
                       else
                       {
                           _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                       }
                   }       
                    /// <summary>
                    /// Sends "sectroController_default" to the segment 8 controller. Like every
                    /// method here, it sends only the event and does not first check or reset
                    /// anything on the node.
                    /// </summary>
                    public void seg_8_sector_0sectroController_sectroController_default()
                   {
                       Log.Info("Sending event seg_8_sector_0sectroController sectroController_default");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                   }       
                       /// <summary>
                       /// Both this method and its plain counterpart address only segment 8's
                       /// controller. Segment 12 has its own pair further down, which sends the
                       /// same literals to _seg_12_sector_0sectroController.
                       /// </summary>
                       public void seg_8_sector_0sectroController_sectroController_default_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_8_sector_0sectroController sectroController_default");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                       }
                       else
                       {
                           _seg_8_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                       }
                   }       
                    /// <summary>
                    /// The seg_12_sector_0 group starts with four sector_ events for red, yellow,
                    /// white and black. It then repeats the value_ and valueAdd_ events seen for
                    /// segment 8, sending identical literals to _seg_12_sector_0's state machine
                    /// instead.
                    /// </summary>
                    public void seg_12_sector_0_sector_red()
                   {
                       Log.Info("Sending event seg_12_sector_0 sector_red");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                   }       
                       /// <summary>
                       /// Apart from the target field, this method is identical to the other
                       /// sector_red _Sync method here. A call to the wrong segment's method
                       /// compiles and sends without complaint.
                       /// </summary>
                       public void seg_12_sector_0_sector_red_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 sector_red");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                       }
                   }       
                    /// <summary>
                    /// Sends "sector_yellow" through MarshalAsync. The sector_ and value_ events
                    /// for a colour are distinct strings, so each one needs its own call.
                    /// </summary>
                    public void seg_12_sector_0_sector_yellow()
                   {
                       Log.Info("Sending event seg_12_sector_0 sector_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                   }       
                       /// <summary>
                       /// Passing false sends "sector_yellow" synchronously and without logging.
                       /// With the default true, it is logged and sent through Marshal with Game.
                       /// </summary>
                       public void seg_12_sector_0_sector_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 sector_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Same plain-form pattern for "sector_white": the method logs first, then the
                    /// send is queued with MarshalAsync. The log line is therefore written even if
                    /// the later send throws.
                    /// </summary>
                    public void seg_12_sector_0_sector_white()
                   {
                       Log.Info("Sending event seg_12_sector_0 sector_white");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                   }       
                       /// <summary>
                       /// The log line is written before Marshal is called, so it records that a
                       /// send was requested, not that SendEvent succeeded.
                       /// </summary>
                       public void seg_12_sector_0_sector_white_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 sector_white");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                       }
                   }       
                    /// <summary>
                    /// Sends "sector_black" to _seg_12_sector_0. This is the last of the four
                    /// sector_ colours for this segment.
                    /// </summary>
                    public void seg_12_sector_0_sector_black()
                   {
                       Log.Info("Sending event seg_12_sector_0 sector_black");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                   }       
                       /// <summary>
                       /// The flag selects the path per call rather than per instance, so callers
                       /// can mix marshalled and direct sends to the same node.
                       /// </summary>
                       public void seg_12_sector_0_sector_black_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 sector_black");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                       }
                   }       
                    /// <summary>
                    /// Unlike segment 8, segment 12 has both a plain and a _Sync form for
                    /// valueAdd_black. This one logs and uses MarshalAsync.
                    /// </summary>
                    public void seg_12_sector_0_valueAdd_black()
                   {
                       Log.Info("Sending event seg_12_sector_0 valueAdd_black");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                   }       
                       public void seg_12_sector_0_valueAdd_black_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 valueAdd_black");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                       }
                   }       
                    /// <summary>
                    /// Sends "value_white" to _seg_12_sector_0. Segment 8 has a method with the
                    /// same literal, and the two differ only in which field the lambda reads.
                    /// </summary>
                    public void seg_12_sector_0_value_white()
                   {
                       Log.Info("Sending event seg_12_sector_0 value_white");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                   }       
                       /// <summary>
                       /// With true, the send is marshalled and logged. With false, the direct
                       /// branch below sends immediately and skips the log.
                       /// </summary>
                       public void seg_12_sector_0_value_white_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 value_white");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_yellow" through MarshalAsync to the segment 12 node. The
                    /// lambda allocates its ParamEvent only when it runs.
                    /// </summary>
                    public void seg_12_sector_0_valueAdd_yellow()
                   {
                       Log.Info("Sending event seg_12_sector_0 valueAdd_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                   }       
                       public void seg_12_sector_0_valueAdd_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 valueAdd_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Sends "value_yellow". Every plain method here reports nothing back, so
                    /// confirming the state change has to be done through the node itself.
                    /// </summary>
                    public void seg_12_sector_0_value_yellow()
                   {
                       Log.Info("Sending event seg_12_sector_0 value_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                   }       
                       public void seg_12_sector_0_value_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 value_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_red" to _seg_12_sector_0 via MarshalAsync. The matching
                    /// _Sync form follows directly below.
                    /// </summary>
                    public void seg_12_sector_0_valueAdd_red()
                   {
                       Log.Info("Sending event seg_12_sector_0 valueAdd_red");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                   }       
                       public void seg_12_sector_0_valueAdd_red_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 valueAdd_red");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
                       }
                   }       
                       /// <summary>
                       /// Sends "value_red" to segment 12. Pairing it with valueAdd_red is left to
                       /// the caller, since neither method triggers the other.
                       /// </summary>
                       public void seg_12_sector_0_value_red()
                   {
                       Log.Info("Sending event seg_12_sector_0 value_red");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                   }       
                       public void seg_12_sector_0_value_red_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 value_red");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_white" asynchronously through the marshaller. The log text
                    /// names seg_12_sector_0 so it can be told apart from the segment 8 call.
                    /// </summary>
                    public void seg_12_sector_0_valueAdd_white()
                   {
                       Log.Info("Sending event seg_12_sector_0 valueAdd_white");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                   }       
                       public void seg_12_sector_0_valueAdd_white_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 valueAdd_white");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
                       }
                   }       
                    /// <summary>
                    /// Sends "value_black" to segment 12. This completes the same eight
                    /// value_/valueAdd_ events that segment 8 has.
                    /// </summary>
                    public void seg_12_sector_0_value_black()
                   {
                       Log.Info("Sending event seg_12_sector_0 value_black");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                   }       
                       public void seg_12_sector_0_value_black_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0 value_black");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                       }
                       else
                       {
                           _seg_12_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
                       }
                   }       
                    /// <summary>
                    /// This targets segment 12's controller node, not _seg_12_sector_0. The literal
                    /// matches the segment 8 controller's increase_prize event, and the field alone
                    /// decides which node receives it.
                    /// </summary>
                    public void seg_12_sector_0sectroController_sectroController_increase_prize()
                   {
                       Log.Info("Sending event seg_12_sector_0sectroController sectroController_increase_prize");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                   }       
                       /// <summary>
                       /// With true, the call goes through Marshal and is logged. With false,
                       /// SendEvent runs directly on _seg_12_sector_0sectroController with no log
                       /// entry.
                       /// </summary>
                       public void seg_12_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0sectroController sectroController_increase_prize");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                       }
                       else
                       {
                           _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
                       }
                   }       
                    /// <summary>
                    /// Sends "sectroController_default" to the segment 12 controller through
                    /// MarshalAsync. It is the counterpart of segment 8's default method.
                    /// </summary>
                    public void seg_12_sector_0sectroController_sectroController_default()
                   {
                       Log.Info("Sending event seg_12_sector_0sectroController sectroController_default");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                   }       
                       public void seg_12_sector_0sectroController_sectroController_default_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_12_sector_0sectroController sectroController_default");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                       }
                       else
                       {
                           _seg_12_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
                       }
                   }       
                    /// <summary>
                    /// The seg_16_sector_0 group follows the segment 12 layout: four sector_
                    /// events, then the value_ and valueAdd_ events. All of them target
                    /// _seg_16_sector_0.
                    /// </summary>
                    public void seg_16_sector_0_sector_red()
                   {
                       Log.Info("Sending event seg_16_sector_0 sector_red");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                   }       
                       /// <summary>
                       /// The same default-true switch applies. Logging happens only on the
                       /// marshalled branch.
                       /// </summary>
                       public void seg_16_sector_0_sector_red_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 sector_red");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_red"));
                       }
                   }       
                    /// <summary>
                    /// Sends "sector_yellow" to segment 16 via MarshalAsync. The literal is shared
                    /// with segment 12, so the method name is what selects the node.
                    /// </summary>
                    public void seg_16_sector_0_sector_yellow()
                   {
                       Log.Info("Sending event seg_16_sector_0 sector_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                   }       
                       public void seg_16_sector_0_sector_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 sector_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Sends "sector_white" to _seg_16_sector_0. The lambda reads the field at run
                    /// time, so a node swapped in before the marshaller runs the lambda receives
                    /// the event.
                    /// </summary>
                    public void seg_16_sector_0_sector_white()
                   {
                       Log.Info("Sending event seg_16_sector_0 sector_white");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                   }       
                       public void seg_16_sector_0_sector_white_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 sector_white");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
                       }
                   }       
                    /// <summary>
                    /// Sends "sector_black" to segment 16 through MarshalAsync, after the log line.
                    /// </summary>
                    public void seg_16_sector_0_sector_black()
                   {
                       Log.Info("Sending event seg_16_sector_0 sector_black");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                   }       
                       public void seg_16_sector_0_sector_black_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 sector_black");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_black" to segment 16. Its _Sync counterpart directly below
                    /// offers the Marshal or direct-send choice.
                    /// </summary>
                    public void seg_16_sector_0_valueAdd_black()
                   {
                       Log.Info("Sending event seg_16_sector_0 valueAdd_black");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                   }       
                       public void seg_16_sector_0_valueAdd_black_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 valueAdd_black");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
                       }
                   }       
                    /// <summary>
                    /// Sends "value_white" to segment 16 via MarshalAsync. Each call creates its
                    /// own closure and event object.
                    /// </summary>
                    public void seg_16_sector_0_value_white()
                   {
                       Log.Info("Sending event seg_16_sector_0 value_white");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                   }       
                       public void seg_16_sector_0_value_white_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 value_white");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_yellow" to _seg_16_sector_0 through the asynchronous
                    /// marshaller.
                    /// </summary>
                    public void seg_16_sector_0_valueAdd_yellow()
                   {
                       Log.Info("Sending event seg_16_sector_0 valueAdd_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                   }       
                       public void seg_16_sector_0_valueAdd_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 valueAdd_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Sends "value_yellow" to segment 16. Any ordering relative to valueAdd_yellow
                    /// depends on the order and form of the caller's calls.
                    /// </summary>
                    public void seg_16_sector_0_value_yellow()
                   {
                       Log.Info("Sending event seg_16_sector_0 value_yellow");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                   }       
                       public void seg_16_sector_0_value_yellow_Sync(bool marshal = true) 
                   {
                       if (marshal)
                       {
                           Log.Info("Sending event seg_16_sector_0 value_yellow");
                           Pulse.ContextMarshaller.Marshal(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                       }
                       else
                       {
                           _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
                       }
                   }       
                    /// <summary>
                    /// Sends "valueAdd_red" to _seg_16_sector_0 through MarshalAsync, logging
                    /// before it hands the send over, as every plain method in this part of the
                    /// class does.
                    /// </summary>
                    public void seg_16_sector_0_valueAdd_red()
                   {
                       Log.Info("Sending event seg_16_sector_0 valueAdd_red");
                       Pulse.ContextMarshaller.MarshalAsync(Game, () => _seg_16_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                   }       
       }
}
