/*
 * Sends fixed, named string events to the state machines of five state nodes held in fields of
 * RedBeardTreasuremap_2ViewBase: _enemyController_2enemyStates,
 * _enemyController_2shipGlowController, _enemyController_3, _enemyController_3enemyStates and
 * _enemyController_3shipGlowController. Most events come as a pair of methods. The plain form logs
 * and passes the send to ContextMarshaller.MarshalAsync with this.Game. The _Sync form either logs
 * and passes it to ContextMarshaller.Marshal, or, with marshal set to false, calls SendEvent
 * directly. The class keeps no state of its own here; the node fields are the only shared state,
 * and a queued lambda reads them only when it runs.
 */
using Solrivex.Common;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Utils;

namespace Solrivex.FeaturePlugins.Pirates.BaseViews
{
 //=============================================================//
 // class: RedBeardTreasuremap_2ViewBase
 //==============================================================//
 public partial class RedBeardTreasuremap_2ViewBase : Node
 {
	//****************  _enemyController_2enemyStates state node methods ****************************
  // description: sends event "enemyStates_destoyed" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_destoyed_Sync(bool marshal=true)
  {
   // With the default marshal = true, a bare call such as
   // enemyController_2enemyStates_enemyStates_destoyed_Sync() takes this branch. Only an explicit
   // false reaches the direct send in the else branch.
   if(marshal)
   {
    // The log line is written before the lambda is handed off, so a log entry shows that a send
    // was requested, not that the state machine has received or handled it.
    Log.Info("Sending event enemyController_2enemyStates enemyStates_destoyed");
    // Marshal receives this.Game as the context and a lambda that does the send. When and on which
    // context the lambda runs is up to ContextMarshaller, not this method.
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    // The lambda captures this, not the node, so _enemyController_2enemyStates is read when the
    // lambda runs. A field that is reassigned or null by then changes or breaks the send at that
    // point, not at the call site.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
    });
   }
   else
   {
    // With marshal false the send runs in the caller's own context before the method returns, and
    // nothing is logged. The caller must already be in a context where touching this state machine
    // is allowed.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
   }
  }
  // description: sends event "enemyStates_base" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_base()
  {
   // The log text matches the _Sync variant's word for word, so the log alone does not show which
   // of the two methods sent the event.
   Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
   // Unlike the _Sync variant, this method always goes through ContextMarshaller, using
   // MarshalAsync rather than Marshal. No parameter lets a caller bypass it.
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // A new ParamEvent<string> is built on every call. The string literal alone selects what the
    // state machine reacts to, so it must stay identical to the name the state machine expects.
    // When renaming, keep it in step with the log text.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
   });
  }
  // description: sends event "enemyStates_base" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_base_Sync(bool marshal=true)
  {
   // Example: enemyController_2enemyStates_enemyStates_base_Sync(false) skips both the log line
   // and Marshal and lands in the else branch. Calling it with no argument or with true logs and
   // marshals.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2enemyStates enemyStates_base");
    // Each call hands over its own lambda, so two calls lead to two separate sends of
    // enemyStates_base, not one merged send.
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
    });
   }
   else
   {
    // Both branches send the same event to the same node. They differ only in logging and in
    // whether ContextMarshaller is involved.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
   }
  }
  // description: sends event "enemyStates_0_damage_0" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_damage_0()
  {
   // The _0_damage_0, _0_damage_1 and _0_damage_2 events differ only in their suffix. Each has its
   // own method pair rather than taking the index as an argument, so a further step would need a
   // new pair here.
   Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Sends the event with suffix 0; the state machine of _enemyController_2enemyStates alone
    // decides whether that event is valid in its current state.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
   });
  }
  // description: sends event "enemyStates_0_damage_0" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_damage_0_Sync(bool marshal=true)
  {
   // Defaults to marshalling, matching the behaviour of the plain
   // enemyController_2enemyStates_enemyStates_0_damage_0 apart from using Marshal instead of
   // MarshalAsync.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_0");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
    });
   }
   else
   {
    // Direct path for callers already in the right context. The event string here must match the
    // one in the marshalled branch above, or the two paths would drive different transitions.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
   }
  }
  // description: sends event "enemyStates_0_damage_1" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_damage_1()
  {
   // Same pattern as the other damage steps; only the suffix 1 in the event string and the log
   // text changes.
   Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // The event is sent to _enemyController_2enemyStates, not to _enemyController_3enemyStates,
    // even though a method further down sends the same event name there. The field used is the
    // only thing that picks the node.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
   });
  }
  // description: sends event "enemyStates_0_damage_1" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_damage_1_Sync(bool marshal=true)
  {
   // Passing false is only appropriate from code already running in the context ContextMarshaller
   // would use; otherwise keep the default.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_1");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
    });
   }
   else
   {
    // No log entry is written on this branch, so traces of damage step 1 sent this way will not
    // appear in the log.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
   }
  }
  // description: sends event "enemyStates_0_damage_2" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_damage_2()
  {
   // Damage step 2 for the node behind _enemyController_2enemyStates. The log line precedes the
   // hand-off, as in every method here.
   Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // The lambda body is the whole effect of the method. Anything that must happen together with
    // the transition has to go inside it to share its context.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
   });
  }
  // description: sends event "enemyStates_0_damage_2" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_damage_2_Sync(bool marshal=true)
  {
   // Example: enemyController_2enemyStates_enemyStates_0_damage_2_Sync() with the default true
   // logs, then calls Marshal; with false it skips straight to SendEvent.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2enemyStates enemyStates_0_damage_2");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
    });
   }
   else
   {
    // Same event literal as the marshalled branch and as the plain method above.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
   }
  }
  // description: sends event "enemyStates_0_hide" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_hide()
  {
   // The hide event for index 0 goes to the same state machine as the damage steps, so its effect
   // depends on the state those earlier events left it in.
   Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Captures this, so the current value of _enemyController_2enemyStates at run time is used.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
   });
  }
  // description: sends event "enemyStates_0_hide" to _enemyController_2enemyStates._enemyController_2enemyStates
  public void enemyController_2enemyStates_enemyStates_0_hide_Sync(bool marshal=true)
  {
   // Sync variant of the index-0 hide event; with true it logs and marshals, with false it sends
   // directly.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2enemyStates enemyStates_0_hide");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
    });
   }
   else
   {
    // Runs in the caller's context with no log entry.
    _enemyController_2enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
   }
  }
	//****************  _enemyController_2shipGlowController state node methods ****************************
  // description: sends event "shipGlowController_hide_anim" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_hide_anim()
  {
   // Switches to a separate node, _enemyController_2shipGlowController, with its own StateMachine.
   // These events do not reach _enemyController_2enemyStates.
   Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
   // MarshalAsync with this.Game, as for the state node methods above; the glow node uses the same
   // hand-off as the enemy state node.
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Only the event name shipGlowController_hide_anim is sent; what the hide looks like is
    // defined by the glow node's state machine, not here.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
   });
  }
  // description: sends event "shipGlowController_hide_anim" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_hide_anim_Sync(bool marshal=true)
  {
   // Default true keeps the send on the ContextMarshaller path; false is for callers already in
   // the right context.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2shipGlowController shipGlowController_hide_anim");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
    });
   }
   else
   {
    // Direct send, skipping the log line and ContextMarshaller.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
   }
  }
  // description: sends event "shipGlowController_show_anim" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_show_anim()
  {
   // shipGlowController_show_anim and shipGlowController_show are distinct event names with
   // separate methods. The node treats them as different events even though both start with show.
   Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // A fresh ParamEvent<string> per call; sending show_anim twice delivers two events.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
   });
  }
  // description: sends event "shipGlowController_show_anim" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_show_anim_Sync(bool marshal=true)
  {
   // Mirrors the async show_anim method, but lets the caller choose between Marshal and a direct
   // send.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show_anim");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
    });
   }
   else
   {
    // Unlogged direct path; the event string matches the marshalled branch.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show_anim"));
   }
  }
  // description: sends event "shipGlowController_show" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_show()
  {
   // Sends the plain show event rather than show_anim. Callers pick one or the other by method
   // name.
   Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // The field _enemyController_2shipGlowController is read when this lambda runs, not when the
    // method is called.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
   });
  }
  // description: sends event "shipGlowController_show" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_show_Sync(bool marshal=true)
  {
   // With marshal false, the else branch below sends immediately in the caller's context.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2shipGlowController shipGlowController_show");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    // Marshal receives this.Game and the lambda; whether this call waits for the send is
    // determined by ContextMarshaller.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
    });
   }
   else
   {
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_show"));
   }
  }
  // description: sends event "shipGlowController_empty" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_empty()
  {
   // shipGlowController_empty is one more event name on the same glow state machine; its meaning
   // is defined there.
   Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Same construction as every other send here: one new ParamEvent<string> whose value is the
    // literal event name.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
   });
  }
  // description: sends event "shipGlowController_empty" to _enemyController_2shipGlowController._enemyController_2shipGlowController
  public void enemyController_2shipGlowController_shipGlowController_empty_Sync(bool marshal=true)
  {
   // Keep the default unless the caller is already in the context ContextMarshaller would use.
   if(marshal)
   {
    Log.Info("Sending event enemyController_2shipGlowController shipGlowController_empty");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
    });
   }
   else
   {
    // Direct, unlogged send of the empty event.
    _enemyController_2shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_empty"));
   }
  }
	//****************  _enemyController_3 state node methods ****************************
  // description: sends event "enemyController_shot_back" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_shot_back()
  {
   // _enemyController_3 is itself a state node with its own StateMachine, separate from
   // _enemyController_3enemyStates and _enemyController_3shipGlowController. Its events use the
   // enemyController_ prefix rather than enemyStates_.
   Log.Info("Sending event enemyController_3 enemyController_shot_back");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Sends enemyController_shot_back; shot_back and shot_front are separate events with separate
    // methods.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
   });
  }
  // description: sends event "enemyController_shot_back" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_shot_back_Sync(bool marshal=true)
  {
   // Default true logs and marshals; false sends directly with no log entry.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3 enemyController_shot_back");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
    });
   }
   else
   {
    // Same event literal as in the marshalled branch above.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_back"));
   }
  }
  // description: sends event "enemyController_hide" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_hide()
  {
   // The hide event for _enemyController_3 is distinct from the enemyStates_*_hide events further
   // down, which go to a different node.
   Log.Info("Sending event enemyController_3 enemyController_hide");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Captures this, so a reassigned _enemyController_3 field is seen by the lambda when it runs.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
   });
  }
  // description: sends event "enemyController_hide" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_hide_Sync(bool marshal=true)
  {
   // Example: enemyController_3_enemyController_hide_Sync(false) reaches the else branch and sends
   // the event before returning, with nothing logged.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3 enemyController_hide");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
    });
   }
   else
   {
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_hide"));
   }
  }
  // description: sends event "enemyController_shot_front" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_shot_front()
  {
   // Counterpart of shot_back; only the literal differs.
   Log.Info("Sending event enemyController_3 enemyController_shot_front");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // One ParamEvent<string> per call, built inside the lambda so that it is created in whatever
    // context the lambda runs in.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
   });
  }
  // description: sends event "enemyController_shot_front" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_shot_front_Sync(bool marshal=true)
  {
   // Same true/false split as every _Sync method in this class.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3 enemyController_shot_front");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
    });
   }
   else
   {
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_shot_front"));
   }
  }
  // description: sends event "enemyController_getDamage" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_getDamage()
  {
   // Sends getDamage to _enemyController_3 itself. Damage steps to _enemyController_3enemyStates
   // are sent by their own methods below, so a caller wanting both must call both.
   Log.Info("Sending event enemyController_3 enemyController_getDamage");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // The literal enemyController_getDamage must match the event name _enemyController_3's state
    // machine uses.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
   });
  }
  // description: sends event "enemyController_getDamage" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_getDamage_Sync(bool marshal=true)
  {
   // Default true keeps the send on the marshalled path.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3 enemyController_getDamage");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
    });
   }
   else
   {
    // Direct, unlogged send.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_getDamage"));
   }
  }
  // description: sends event "enemyController_idle" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_idle()
  {
   // Sends the idle event to _enemyController_3; what idle does is defined by that node.
   Log.Info("Sending event enemyController_3 enemyController_idle");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Read of _enemyController_3 happens when the lambda runs.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
   });
  }
  // description: sends event "enemyController_idle" to _enemyController_3._enemyController_3
  public void enemyController_3_enemyController_idle_Sync(bool marshal=true)
  {
   // Example: calling enemyController_3_enemyController_idle_Sync() twice logs twice and hands two
   // lambdas to Marshal, one per call.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3 enemyController_idle");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
    });
   }
   else
   {
    // Bypasses ContextMarshaller; only for callers already in the right context.
    _enemyController_3.StateMachine.SendEvent(new ParamEvent<string>("enemyController_idle"));
   }
  }
	//****************  _enemyController_3enemyStates state node methods ****************************
  // description: sends event "enemyStates_1_damage_1" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_damage_1()
  {
   // _enemyController_3enemyStates receives index-1 and index-2 damage and hide events as well as
   // the index-0 ones, base and destoyed. In this file only the index-0 ones, base and destoyed go
   // to _enemyController_2enemyStates.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Sends enemyStates_1_damage_1. Methods here are not in suffix order, so find them by name
    // rather than by position.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
   });
  }
  // description: sends event "enemyStates_1_damage_1" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_damage_1_Sync(bool marshal=true)
  {
   // Same logging and marshalling split as the other _Sync methods.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_1");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
    });
   }
   else
   {
    // Direct send, unlogged.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_1"));
   }
  }
  // description: sends event "enemyStates_1_damage_0" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_damage_0()
  {
   // Damage step 0 for index 1 on _enemyController_3enemyStates.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // A fresh event object per call, as everywhere in this class.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
   });
  }
  // description: sends event "enemyStates_1_damage_0" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_damage_0_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_0");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_0"));
   }
  }
  // description: sends event "enemyStates_1_damage_2" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_damage_2()
  {
   // Step 2 for index 1; only the literal and the log text change from the steps before it.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
   });
  }
  // description: sends event "enemyStates_1_damage_2" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_damage_2_Sync(bool marshal=true)
  {
   // With false, the send happens in the caller's context before return.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_1_damage_2");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_damage_2"));
   }
  }
  // description: sends event "enemyStates_1_hide" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_hide()
  {
   // Index-1 hide event; it shares the state machine with the index-1 damage steps, so its effect
   // depends on the state they left.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // The field is read when the lambda runs, not at the call.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
   });
  }
  // description: sends event "enemyStates_1_hide" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_1_hide_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_1_hide");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_1_hide"));
   }
  }
  // description: sends event "enemyStates_2_damage_0" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_damage_0()
  {
   // Start of the index-2 group on the same node and state machine as the index-0 and index-1
   // events.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Sends enemyStates_2_damage_0; the index digit and step digit together form the whole event
    // name.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
   });
  }
  // description: sends event "enemyStates_2_damage_0" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_damage_0_Sync(bool marshal=true)
  {
   // Example: enemyController_3enemyStates_enemyStates_2_damage_0_Sync(true) logs, then gives
   // Marshal this.Game and the lambda.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_0");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_0"));
   }
  }
  // description: sends event "enemyStates_2_damage_1" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_damage_1()
  {
   // Step 1 for index 2.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
   });
  }
  // description: sends event "enemyStates_2_damage_1" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_damage_1_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_1");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_1"));
   }
  }
  // description: sends event "enemyStates_2_damage_2" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_damage_2()
  {
   // Step 2 for index 2.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Same construction as the other steps: new ParamEvent<string> with the literal name.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
   });
  }
  // description: sends event "enemyStates_2_damage_2" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_damage_2_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_2_damage_2");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_damage_2"));
   }
  }
  // description: sends event "enemyStates_2_hide" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_hide()
  {
   // Index-2 hide event.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
   });
  }
  // description: sends event "enemyStates_2_hide" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_2_hide_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_2_hide");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_2_hide"));
   }
  }
  // description: sends event "enemyStates_destoyed" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_destoyed()
  {
   // Sends the destoyed event to _enemyController_3enemyStates, using the same literal that
   // _enemyController_2enemyStates receives at the top of the class.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // The spelling of the literal must match the state machine's event name exactly; correcting it
    // here alone would change which event is sent.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
   });
  }
  // description: sends event "enemyStates_destoyed" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_destoyed_Sync(bool marshal=true)
  {
   // Default true logs and marshals.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_destoyed");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_destoyed"));
   }
  }
  // description: sends event "enemyStates_base" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_base()
  {
   // Sends base to _enemyController_3enemyStates; the same event name goes to
   // _enemyController_2enemyStates through its own methods above.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
   });
  }
  // description: sends event "enemyStates_base" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_base_Sync(bool marshal=true)
  {
   // With false, the base event is sent directly in the caller's context.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_base");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_base"));
   }
  }
  // description: sends event "enemyStates_0_damage_2" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_damage_2()
  {
   // Index-0 events for _enemyController_3enemyStates reuse the names sent to
   // _enemyController_2enemyStates; only the target field differs.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // Reads _enemyController_3enemyStates, so this goes to the index-3 node, not the index-2 node.
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
   });
  }
  // description: sends event "enemyStates_0_damage_2" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_damage_2_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_2");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_2"));
   }
  }
  // description: sends event "enemyStates_0_damage_0" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_damage_0()
  {
   // Index-0 step 0 for the _enemyController_3enemyStates node.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
   });
  }
  // description: sends event "enemyStates_0_damage_0" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_damage_0_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_0");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_0"));
   }
  }
  // description: sends event "enemyStates_0_damage_1" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_damage_1()
  {
   // Index-0 step 1 for the same node.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
   });
  }
  // description: sends event "enemyStates_0_damage_1" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_damage_1_Sync(bool marshal=true)
  {
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_0_damage_1");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_damage_1"));
   }
  }
  // description: sends event "enemyStates_0_hide" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_hide()
  {
   // Index-0 hide for _enemyController_3enemyStates.
   Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
   });
  }
  // description: sends event "enemyStates_0_hide" to _enemyController_3enemyStates._enemyController_3enemyStates
  public void enemyController_3enemyStates_enemyStates_0_hide_Sync(bool marshal=true)
  {
   // Same true/false split as every other _Sync method here.
   if(marshal)
   {
    Log.Info("Sending event enemyController_3enemyStates enemyStates_0_hide");
    ContextMarshaller.Marshal(this.Game,()=> 
    {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
    });
   }
   else
   {
    _enemyController_3enemyStates.StateMachine.SendEvent(new ParamEvent<string>("enemyStates_0_hide"));
   }
  }
	//****************  _enemyController_3shipGlowController state node methods ****************************
  // description: sends event "shipGlowController_hide_anim" to _enemyController_3shipGlowController._enemyController_3shipGlowController
  public void enemyController_3shipGlowController_shipGlowController_hide_anim()
  {
   // Targets _enemyController_3shipGlowController. It uses the same event name as the
   // _enemyController_2shipGlowController hide_anim method, and only the field chooses which glow
   // node reacts.
   Log.Info("Sending event enemyController_3shipGlowController shipGlowController_hide_anim");
   ContextMarshaller.MarshalAsync(this.Game,()=> 
   {
    // The field is read when the lambda runs; the send uses MarshalAsync with this.Game like the
    // other plain methods.
    _enemyController_3shipGlowController.StateMachine.SendEvent(new ParamEvent<string>("shipGlowController_hide_anim"));
   });
  }
 }
}
