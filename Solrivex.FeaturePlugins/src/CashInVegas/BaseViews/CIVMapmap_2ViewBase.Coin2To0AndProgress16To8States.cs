/*
 * Sends named string events to the state machines of child scene nodes: three coin nodes, and a
 * run of numbered progress-anticipation nodes counting down from 16. Each event comes in two
 * forms. The plain method logs and hands the send to ContextMarshaller.MarshalAsync with
 * this.Game. The _Sync method's marshal flag picks either ContextMarshaller.Marshal with logging,
 * or a direct SendEvent on the calling thread with no log line. Nothing here keeps state or
 * enforces an order between events; the node fields are the only shared data, and the marshalled
 * lambdas read them only when they run.
 */
using System;
using Pulse;
using Pulse.Events;

namespace Solrivex.FeaturePlugins.CashInVegas.BaseViews
{
public partial class CIVMapmap_2ViewBase : Pulse.Scene.Node
{
    /// <summary>
    /// Sends anim_wheel to _coin_2. marshal defaults to true, so a call with no argument takes the
    /// marshalled route through Marshal rather than MarshalAsync. Pass false only where calling the
    /// state machine directly from the current thread is acceptable to the caller.
    /// </summary>
    public void coin_2_anim_wheel_Sync(bool marshal = true)
    {
        // The flag alone picks the path. With true the send is wrapped in a lambda and logged;
        // with false it runs at once and nothing is logged, so direct sends leave no trace in the
        // log.
        if (marshal)
        {
            // The log call comes before the hand-off, so the line is written even if the send
            // later throws inside the lambda.
            Log.Info("Sending event coin_2 anim_wheel", null);
            // The lambda captures this, not the node, so _coin_2 and its StateMachine are read
            // when the lambda executes, and the ParamEvent is built then too. If the field is
            // reassigned before that, the new node gets the event.
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_2.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("anim_wheel")));
        }
        else
        {
            // Direct path: the field is read and the event built right now on the caller's thread.
            // An exception from SendEvent, or a null _coin_2, surfaces straight to the caller.
            _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
        }
    }

    /// <summary>
    /// Plain form of the active event for _coin_2. It has no flag, always logs, and then routes the
    /// send through MarshalAsync. It returns void, so the caller learns nothing here about when or
    /// whether the event was handled.
    /// </summary>
    public void coin_2_active()
    {
        Log.Info("Sending event coin_2 active", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_2.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active")));
    }

    /// <summary>
    /// Sync counterpart of coin_2_active. With the default true the send goes through Marshal
    /// instead of MarshalAsync; with false it calls SendEvent directly and skips the log.
    /// </summary>
    public void coin_2_active_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_2 active", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_2.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active")));
        }
        else
        {
            _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
        }
    }

    /// <summary>
    /// Sends dis_wheel to _coin_2 through MarshalAsync. The event name is written twice, once in
    /// the log text and once in the ParamEvent. Renaming the event means editing both literals, or
    /// the log will mislabel what was sent.
    /// </summary>
    public void coin_2_dis_wheel()
    {
        Log.Info("Sending event coin_2 dis_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_2.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("dis_wheel")));
    }

    /// <summary>
    /// Flag-driven dis_wheel send for _coin_2. Both branches build a new ParamEvent on each call,
    /// so repeated calls deliver separate event objects rather than one shared instance.
    /// </summary>
    public void coin_2_dis_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_2 dis_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_2.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("dis_wheel")));
        }
        else
        {
            _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
        }
    }

    /// <summary>
    /// Sends active_wheel to _coin_2 through MarshalAsync. It differs from coin_2_active only in
    /// the string passed, so those two events are told apart by that literal alone.
    /// </summary>
    public void coin_2_active_wheel()
    {
        Log.Info("Sending event coin_2 active_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_2.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active_wheel")));
    }

    /// <summary>
    /// Sync active_wheel for _coin_2. The false branch bypasses ContextMarshaller entirely, so any
    /// thread requirement of the state machine falls on the caller in that case.
    /// </summary>
    public void coin_2_active_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_2 active_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_2.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active_wheel")));
        }
        else
        {
            _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
        }
    }

    /// <summary>
    /// Logs, then sends dis to _coin_2 through MarshalAsync. dis and dis_wheel are distinct events,
    /// and the suffix is the only difference between their methods.
    /// </summary>
    public void coin_2_dis()
    {
        Log.Info("Sending event coin_2 dis", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_2.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Sync dis for _coin_2. On the direct branch a null _coin_2 throws on the caller's thread; on
    /// the marshalled branch it throws inside the lambda instead.
    /// </summary>
    public void coin_2_dis_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_2 dis", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_2.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("dis")));
        }
        else
        {
            _coin_2.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// Logs and sends active_static to _coin_1 through MarshalAsync with this.Game. The lambda
    /// reads _coin_1 only when it is run, not when this method is called.
    /// </summary>
    public void coin_1_active_static()
    {
        Log.Info("Sending event coin_1 active_static", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_1.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active_static")));
    }

    /// <summary>
    /// Sync form of active_static for _coin_1. true routes through Marshal after logging; false
    /// sends immediately on the calling thread with no log entry.
    /// </summary>
    public void coin_1_active_static_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_1 active_static", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_1.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active_static")));
        }
        else
        {
            _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
        }
    }

    /// <summary>
    /// Sends active_static_wheel to _coin_1 through MarshalAsync. It differs from
    /// coin_1_active_static only by the _wheel suffix in both string literals.
    /// </summary>
    public void coin_1_active_static_wheel()
    {
        Log.Info("Sending event coin_1 active_static_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_1.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active_static_wheel")));
    }

    /// <summary>
    /// Sync active_static_wheel for _coin_1. Like the other _Sync methods, the log line sits inside
    /// the marshal branch only, so log output cannot confirm direct sends.
    /// </summary>
    public void coin_1_active_static_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_1 active_static_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_1.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active_static_wheel")));
        }
        else
        {
            _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
        }
    }

    /// <summary>
    /// Logs, then sends anim_wheel to _coin_1 through MarshalAsync. The event string is the same
    /// one coin_2_anim_wheel_Sync uses; only the target field differs.
    /// </summary>
    public void coin_1_anim_wheel()
    {
        Log.Info("Sending event coin_1 anim_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_1.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("anim_wheel")));
    }

    /// <summary>
    /// Sync anim_wheel for _coin_1. Omitting the argument means marshal is true, so the Marshal
    /// route is taken and the log line is written.
    /// </summary>
    public void coin_1_anim_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_1 anim_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_1.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("anim_wheel")));
        }
        else
        {
            _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
        }
    }

    /// <summary>
    /// Sends active to _coin_1 through MarshalAsync. Each coin node receives its own event; nothing
    /// here broadcasts to the other coins.
    /// </summary>
    public void coin_1_active()
    {
        Log.Info("Sending event coin_1 active", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_1.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active")));
    }

    /// <summary>
    /// Sync active for _coin_1. Both branches build the identical ParamEvent, and only the route
    /// and the logging differ.
    /// </summary>
    public void coin_1_active_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_1 active", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_1.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active")));
        }
        else
        {
            _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
        }
    }

    /// <summary>
    /// Sends dis_wheel to _coin_1 through MarshalAsync after logging. The log message names both
    /// the node and the event, which is the only record of which node was targeted.
    /// </summary>
    public void coin_1_dis_wheel()
    {
        Log.Info("Sending event coin_1 dis_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_1.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("dis_wheel")));
    }

    /// <summary>
    /// Sync dis_wheel for _coin_1. With marshal false the event is built and sent in one statement,
    /// so no work is deferred.
    /// </summary>
    public void coin_1_dis_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_1 dis_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_1.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("dis_wheel")));
        }
        else
        {
            _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
        }
    }

    /// <summary>
    /// Sends active_wheel to _coin_1 through MarshalAsync. The field is captured through this, so a
    /// later reassignment of _coin_1 changes which node receives it.
    /// </summary>
    public void coin_1_active_wheel()
    {
        Log.Info("Sending event coin_1 active_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_1.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active_wheel")));
    }

    /// <summary>
    /// Sync active_wheel for _coin_1. With true the send goes through Marshal with this.Game, the
    /// same context argument the asynchronous form uses.
    /// </summary>
    public void coin_1_active_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_1 active_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_1.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active_wheel")));
        }
        else
        {
            _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
        }
    }

    /// <summary>
    /// Logs, then sends dis to _coin_1 through MarshalAsync. It is the last coin_1 method in this
    /// file.
    /// </summary>
    public void coin_1_dis()
    {
        Log.Info("Sending event coin_1 dis", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_1.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Sync dis for _coin_1. With false, the call touches only _coin_1.StateMachine and never uses
    /// this.Game.
    /// </summary>
    public void coin_1_dis_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_1 dis", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_1.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("dis")));
        }
        else
        {
            _coin_1.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// The coin_0 methods use the same event names as the coin_1 group, so switching between the
    /// coins only changes the field read. This one logs and sends active_static to _coin_0 through
    /// MarshalAsync.
    /// </summary>
    public void coin_0_active_static()
    {
        Log.Info("Sending event coin_0 active_static", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_0.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active_static")));
    }

    /// <summary>
    /// Sync active_static for _coin_0. true takes the logged Marshal path; false calls SendEvent
    /// directly with no log.
    /// </summary>
    public void coin_0_active_static_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_0 active_static", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_0.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active_static")));
        }
        else
        {
            _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static"));
        }
    }

    /// <summary>
    /// Sends active_static_wheel to _coin_0 through MarshalAsync. The log text and the event
    /// literal must stay in step if either is changed.
    /// </summary>
    public void coin_0_active_static_wheel()
    {
        Log.Info("Sending event coin_0 active_static_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_0.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active_static_wheel")));
    }

    /// <summary>
    /// Sync active_static_wheel for _coin_0. A failure on the direct branch propagates to the
    /// caller at once; on the other branch it arises wherever the lambda runs.
    /// </summary>
    public void coin_0_active_static_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_0 active_static_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_0.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active_static_wheel")));
        }
        else
        {
            _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_static_wheel"));
        }
    }

    /// <summary>
    /// Logs and sends anim_wheel to _coin_0 through MarshalAsync. The event is constructed inside
    /// the lambda, not before the call.
    /// </summary>
    public void coin_0_anim_wheel()
    {
        Log.Info("Sending event coin_0 anim_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_0.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("anim_wheel")));
    }

    /// <summary>
    /// Sync anim_wheel for _coin_0. Because marshal defaults to true, a caller must pass false
    /// explicitly to get the unlogged direct send.
    /// </summary>
    public void coin_0_anim_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_0 anim_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_0.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("anim_wheel")));
        }
        else
        {
            _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("anim_wheel"));
        }
    }

    /// <summary>
    /// Sends active to _coin_0 through MarshalAsync after logging. It returns nothing and takes no
    /// parameters, matching every plain form here.
    /// </summary>
    public void coin_0_active()
    {
        Log.Info("Sending event coin_0 active", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_0.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active")));
    }

    /// <summary>
    /// Sync active for _coin_0. Both branches send the same active string, so the flag changes only
    /// the route and the logging.
    /// </summary>
    public void coin_0_active_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_0 active", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_0.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active")));
        }
        else
        {
            _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active"));
        }
    }

    /// <summary>
    /// Sends dis_wheel to _coin_0 through MarshalAsync. Its lambda reads _coin_0 lazily, as the
    /// other lambdas do with their fields.
    /// </summary>
    public void coin_0_dis_wheel()
    {
        Log.Info("Sending event coin_0 dis_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_0.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("dis_wheel")));
    }

    /// <summary>
    /// Sync dis_wheel for _coin_0. With true it logs and calls Marshal; with false it sends
    /// directly without logging.
    /// </summary>
    public void coin_0_dis_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_0 dis_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_0.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("dis_wheel")));
        }
        else
        {
            _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis_wheel"));
        }
    }

    /// <summary>
    /// Logs, then sends active_wheel to _coin_0 through MarshalAsync with this.Game as the context
    /// argument.
    /// </summary>
    public void coin_0_active_wheel()
    {
        Log.Info("Sending event coin_0 active_wheel", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_0.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("active_wheel")));
    }

    /// <summary>
    /// Sync active_wheel for _coin_0. On the direct branch the event reaches the state machine
    /// before this method returns.
    /// </summary>
    public void coin_0_active_wheel_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_0 active_wheel", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_0.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("active_wheel")));
        }
        else
        {
            _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("active_wheel"));
        }
    }

    /// <summary>
    /// Sends dis to _coin_0 through MarshalAsync. It is the last coin method before the progress
    /// nodes.
    /// </summary>
    public void coin_0_dis()
    {
        Log.Info("Sending event coin_0 dis", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _coin_0.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("dis")));
    }

    /// <summary>
    /// Sync dis for _coin_0. Only the marshalled branch writes a log line.
    /// </summary>
    public void coin_0_dis_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event coin_0 dis", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _coin_0.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("dis")));
        }
        else
        {
            _coin_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("dis"));
        }
    }

    /// <summary>
    /// The progress methods address one node per number, counting down from 16, and send only two
    /// event strings: play and empty. This one logs and sends play to
    /// _progress_16progressAnticipation through MarshalAsync.
    /// </summary>
    public void progress_16progressAnticipation_play()
    {
        Log.Info("Sending event progress_16progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 16. The node number is part of both the field name and the log text, so
    /// they must agree when either is edited.
    /// </summary>
    public void progress_16progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_16progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 16 through MarshalAsync after logging. empty is a separate event string
    /// from play, not a parameter of it.
    /// </summary>
    public void progress_16progressAnticipation_empty()
    {
        Log.Info("Sending event progress_16progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 16. true routes through Marshal; false calls SendEvent directly with no
    /// log entry.
    /// </summary>
    public void progress_16progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_16progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_16progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_16progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs and sends play to _progress_15progressAnticipation through MarshalAsync. Its lambda
    /// reads the field only when it runs.
    /// </summary>
    public void progress_15progressAnticipation_play()
    {
        Log.Info("Sending event progress_15progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 15. Omitting the flag takes the logged Marshal path.
    /// </summary>
    public void progress_15progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_15progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 15 through MarshalAsync. Each call builds a fresh ParamEvent inside the
    /// lambda.
    /// </summary>
    public void progress_15progressAnticipation_empty()
    {
        Log.Info("Sending event progress_15progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 15. On the direct branch, a null node field throws on the caller's
    /// thread.
    /// </summary>
    public void progress_15progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_15progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_15progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_15progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs, then sends play to _progress_14progressAnticipation through MarshalAsync with
    /// this.Game.
    /// </summary>
    public void progress_14progressAnticipation_play()
    {
        Log.Info("Sending event progress_14progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 14. The false branch skips both ContextMarshaller and logging.
    /// </summary>
    public void progress_14progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_14progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 14 through MarshalAsync. No node is reset or played implicitly; callers
    /// pick each node and event explicitly.
    /// </summary>
    public void progress_14progressAnticipation_empty()
    {
        Log.Info("Sending event progress_14progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 14. Both branches send the same empty literal.
    /// </summary>
    public void progress_14progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_14progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_14progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_14progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs and sends play to _progress_13progressAnticipation through MarshalAsync.
    /// </summary>
    public void progress_13progressAnticipation_play()
    {
        Log.Info("Sending event progress_13progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 13. With true it logs and uses Marshal; with false it sends at once
    /// without logging.
    /// </summary>
    public void progress_13progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_13progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 13 through MarshalAsync after logging.
    /// </summary>
    public void progress_13progressAnticipation_empty()
    {
        Log.Info("Sending event progress_13progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 13. The direct send completes before the method returns.
    /// </summary>
    public void progress_13progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_13progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_13progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_13progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs and sends play to _progress_12progressAnticipation through MarshalAsync with this.Game.
    /// </summary>
    public void progress_12progressAnticipation_play()
    {
        Log.Info("Sending event progress_12progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 12. The log appears only on the marshalled branch.
    /// </summary>
    public void progress_12progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_12progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 12 through MarshalAsync. The lambda reads the field lazily, so
    /// reassigning it before the lambda runs redirects the event.
    /// </summary>
    public void progress_12progressAnticipation_empty()
    {
        Log.Info("Sending event progress_12progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 12. Pass false only where calling SendEvent directly from the current
    /// thread is acceptable.
    /// </summary>
    public void progress_12progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_12progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_12progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_12progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs and sends play to _progress_11progressAnticipation through MarshalAsync.
    /// </summary>
    public void progress_11progressAnticipation_play()
    {
        Log.Info("Sending event progress_11progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 11. The flag picks between Marshal and a direct SendEvent.
    /// </summary>
    public void progress_11progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_11progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 11 through MarshalAsync after logging.
    /// </summary>
    public void progress_11progressAnticipation_empty()
    {
        Log.Info("Sending event progress_11progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 11. An exception from SendEvent on the direct branch reaches the caller.
    /// </summary>
    public void progress_11progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_11progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_11progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_11progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs and sends play to _progress_10progressAnticipation through MarshalAsync.
    /// </summary>
    public void progress_10progressAnticipation_play()
    {
        Log.Info("Sending event progress_10progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 10. With the default true it logs and goes through Marshal.
    /// </summary>
    public void progress_10progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_10progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 10 through MarshalAsync. The event string and the log text must be
    /// edited together.
    /// </summary>
    public void progress_10progressAnticipation_empty()
    {
        Log.Info("Sending event progress_10progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 10. The false branch sends immediately with no log.
    /// </summary>
    public void progress_10progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_10progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_10progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_10progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs and sends play to _progress_9progressAnticipation through MarshalAsync. The number in
    /// the name has no leading zero, so node 9 sorts after 10 to 16 by name.
    /// </summary>
    public void progress_9progressAnticipation_play()
    {
        Log.Info("Sending event progress_9progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }

    /// <summary>
    /// Sync play for node 9. true routes through Marshal; false calls SendEvent directly.
    /// </summary>
    public void progress_9progressAnticipation_play_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_9progressAnticipation play", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("play")));
        }
        else
        {
            _progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("play"));
        }
    }

    /// <summary>
    /// Sends empty to node 9 through MarshalAsync after logging.
    /// </summary>
    public void progress_9progressAnticipation_empty()
    {
        Log.Info("Sending event progress_9progressAnticipation empty", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("empty")));
    }

    /// <summary>
    /// Sync empty for node 9. Only the marshalled branch writes a log line.
    /// </summary>
    public void progress_9progressAnticipation_empty_Sync(bool marshal = true)
    {
        if (marshal)
        {
            Log.Info("Sending event progress_9progressAnticipation empty", null);
            Pulse.ContextMarshaller.Marshal(this.Game, () => _progress_9progressAnticipation.StateMachine.SendEvent(
                new Pulse.Events.ParamEvent<string>("empty")));
        }
        else
        {
            _progress_9progressAnticipation.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("empty"));
        }
    }

    /// <summary>
    /// Logs and sends play to _progress_8progressAnticipation through MarshalAsync. It is the
    /// lowest-numbered progress node addressed in this file.
    /// </summary>
    public void progress_8progressAnticipation_play()
    {
        Log.Info("Sending event progress_8progressAnticipation play", null);
        Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _progress_8progressAnticipation.StateMachine.SendEvent(
            new Pulse.Events.ParamEvent<string>("play")));
    }
}
}
