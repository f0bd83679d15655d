/*
 * Wraps a prebuilt scene tree: the constructor adopts the given root node as a child, looks up
 * named nodes beneath it, and throws ViewVerificationException as soon as one is missing. Most of
 * the class is pairs of methods that each send one fixed string event to the state machine of one
 * looked-up node. The send is either handed to Pulse.ContextMarshaller or, in a _Sync form called
 * with marshal false, made directly. Three button nodes have their Clicked events routed through
 * overridable handlers that log and re-raise them as the public item_0Clicked, item_1Clicked and
 * item_2Clicked events. Dispose detaches those handlers before running the base cleanup.
 */
using System;
using MetroLog;
using Pulse.Components;
using Pulse.Utils;
using Pulse.Scene;
using Pulse.Events;

using Solrivex.Common.View;

namespace Solrivex.BaseViews.Bonus
{
    /// <summary>
    /// View base node.
    /// </summary>
    public class BonusBonusAfterPurchaseViewBase:Node
    {
        /// <summary>
        /// Initializes active objects in view.
        /// Don't modify this method. Place you custom code to OnInitialize().
        /// </summary>
        private void InitializeComponent(Node root)
        {
            //
            //assigning local references
            _root = root;
            _shine = _root.BfSearch<Node>("shine");
            if (_shine == null) throw new ViewVerificationException("Can not find field _shine");
            _fade = _root.BfSearch<Node>("fade");
            if (_fade == null) throw new ViewVerificationException("Can not find field _fade");
            _prize_2 = _root.BfSearch<Node>("prize_2");
            if (_prize_2 == null) throw new ViewVerificationException("Can not find field _prize_2");
            _prize_2prizeType = _prize_2.BfSearch<Node>("prizeType");
            if (_prize_2prizeType == null) throw new ViewVerificationException("Can not find field _prize_2prizeType");
            _prize_2prizeTypeprizeText = _prize_2prizeType.BfSearch<BitmapTextNode>("prizeText");
            if (_prize_2prizeTypeprizeText == null) throw new ViewVerificationException("Can not find field _prize_2prizeTypeprizeText");
            _prize_2prizeTypeflyStartPoint = _prize_2prizeType.BfSearch<Node>("flyStartPoint");
            if (_prize_2prizeTypeflyStartPoint == null) throw new ViewVerificationException("Can not find field _prize_2prizeTypeflyStartPoint");
            _prize_2prizeTypewheelType = _prize_2prizeType.BfSearch<Node>("wheelType");
            if (_prize_2prizeTypewheelType == null) throw new ViewVerificationException("Can not find field _prize_2prizeTypewheelType");
            _prize_2prizeTypeMachineIconHolder = _prize_2prizeType.BfSearch<Node>("MachineIconHolder");
            if (_prize_2prizeTypeMachineIconHolder == null) throw new ViewVerificationException("Can not find field _prize_2prizeTypeMachineIconHolder");
            _prize_1 = _root.BfSearch<Node>("prize_1");
            if (_prize_1 == null) throw new ViewVerificationException("Can not find field _prize_1");
            _prize_1prizeType = _prize_1.BfSearch<Node>("prizeType");
            if (_prize_1prizeType == null) throw new ViewVerificationException("Can not find field _prize_1prizeType");
            _prize_1prizeTypeprizeText = _prize_1prizeType.BfSearch<BitmapTextNode>("prizeText");
            if (_prize_1prizeTypeprizeText == null) throw new ViewVerificationException("Can not find field _prize_1prizeTypeprizeText");
            _prize_1prizeTypeflyStartPoint = _prize_1prizeType.BfSearch<Node>("flyStartPoint");
            if (_prize_1prizeTypeflyStartPoint == null) throw new ViewVerificationException("Can not find field _prize_1prizeTypeflyStartPoint");
            _prize_1prizeTypewheelType = _prize_1prizeType.BfSearch<Node>("wheelType");
            if (_prize_1prizeTypewheelType == null) throw new ViewVerificationException("Can not find field _prize_1prizeTypewheelType");
            _prize_1prizeTypeMachineIconHolder = _prize_1prizeType.BfSearch<Node>("MachineIconHolder");
            if (_prize_1prizeTypeMachineIconHolder == null) throw new ViewVerificationException("Can not find field _prize_1prizeTypeMachineIconHolder");
            _prize_0 = _root.BfSearch<Node>("prize_0");
            if (_prize_0 == null) throw new ViewVerificationException("Can not find field _prize_0");
            _prize_0prizeType = _prize_0.BfSearch<Node>("prizeType");
            if (_prize_0prizeType == null) throw new ViewVerificationException("Can not find field _prize_0prizeType");
            _prize_0prizeTypeprizeText = _prize_0prizeType.BfSearch<BitmapTextNode>("prizeText");
            if (_prize_0prizeTypeprizeText == null) throw new ViewVerificationException("Can not find field _prize_0prizeTypeprizeText");
            _prize_0prizeTypeflyStartPoint = _prize_0prizeType.BfSearch<Node>("flyStartPoint");
            if (_prize_0prizeTypeflyStartPoint == null) throw new ViewVerificationException("Can not find field _prize_0prizeTypeflyStartPoint");
            _prize_0prizeTypewheelType = _prize_0prizeType.BfSearch<Node>("wheelType");
            if (_prize_0prizeTypewheelType == null) throw new ViewVerificationException("Can not find field _prize_0prizeTypewheelType");
            _prize_0prizeTypeMachineIconHolder = _prize_0prizeType.BfSearch<Node>("MachineIconHolder");
            if (_prize_0prizeTypeMachineIconHolder == null) throw new ViewVerificationException("Can not find field _prize_0prizeTypeMachineIconHolder");
            _table_2 = _root.BfSearch<Node>("table_2");
            if (_table_2 == null) throw new ViewVerificationException("Can not find field _table_2");
            _table_1 = _root.BfSearch<Node>("table_1");
            if (_table_1 == null) throw new ViewVerificationException("Can not find field _table_1");
            _table_0 = _root.BfSearch<Node>("table_0");
            if (_table_0 == null) throw new ViewVerificationException("Can not find field _table_0");
            _item_2 = _root.BfSearch<ButtonNode>("item_2");
            if (_item_2 == null) throw new ViewVerificationException("Can not find field _item_2");
            _item_1 = _root.BfSearch<ButtonNode>("item_1");
            if (_item_1 == null) throw new ViewVerificationException("Can not find field _item_1");
            _item_0 = _root.BfSearch<ButtonNode>("item_0");
            if (_item_0 == null) throw new ViewVerificationException("Can not find field _item_0");
            _lights = _root.BfSearch<Node>("Lights");
            if (_lights == null) throw new ViewVerificationException("Can not find field _lights");
            _inners = _root.BfSearch<Node>("Inners");
            if (_inners == null) throw new ViewVerificationException("Can not find field _inners");
            //
            //wiring events
            _item_2.Clicked += Onitem_2Clicked;
            _item_1.Clicked += Onitem_1Clicked;
            _item_0.Clicked += Onitem_0Clicked;
        }
        /// <summary>
        /// Send event shine to state machine
        /// </summary>
        public void shine_shineAnim()
        {
            // Writes the log line before handing the send to ContextMarshaller.MarshalAsync with
            // Game as the context, so the log records the request rather than its delivery. The
            // method returns void and discards whatever MarshalAsync returns, so a caller cannot
            // learn from this method when the event arrived or whether SendEvent failed.
            Log.Info("Sending event shine shineAnim");
            // The lambda captures this, not the node, so the protected field _shine is read when
            // the lambda runs; a subclass that reassigns the field before then redirects the
            // event. The ParamEvent is also built inside the lambda, giving one new instance per
            // send.
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _shine.StateMachine.SendEvent(new ParamEvent<string>("shineAnim")));
        }
 
        /// <summary>
        /// Send event shine to state machine
        /// </summary>
        public void shine_shineAnim_Sync(bool marshal=true)
        {
            // marshal defaults to true, so shine_shineAnim_Sync() with no argument takes this
            // branch and uses ContextMarshaller.Marshal in place of MarshalAsync; the node, event
            // string and log text match shine_shineAnim exactly.
            if (marshal)
            {
                Log.Info("Sending event shine shineAnim");
                // Marshal receives the same Game context and an equivalent lambda as the async
                // path; only the marshaller method differs, so any difference in timing between
                // the two forms comes from ContextMarshaller, not from this class.
                Pulse.ContextMarshaller.Marshal(Game, () => _shine.StateMachine.SendEvent(new ParamEvent<string>("shineAnim")));
            }
            else
            {
                // With marshal false the event goes to the state machine on the caller's own
                // thread and no log line is written, so these sends leave no trace in the log and
                // any exception from SendEvent comes straight out of this call.
                _shine.StateMachine.SendEvent(new ParamEvent<string>("shineAnim"));
            }
        }
        /// <summary>
        /// Send event shine to state machine
        /// </summary>
        public void shine_default()
        {
            // Sends "default" to the same node as shine_shineAnim. Nothing in this class records
            // which event a node last received, so whether "default" may follow "shineAnim" is
            // decided entirely by the node's state machine.
            Log.Info("Sending event shine default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _shine.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event shine to state machine
        /// </summary>
        public void shine_default_Sync(bool marshal=true)
        {
            // Same choice as shine_shineAnim_Sync: a bare call logs and marshals through Marshal,
            // while marshal false skips both the marshaller and the log.
            if (marshal)
            {
                Log.Info("Sending event shine default");
                Pulse.ContextMarshaller.Marshal(Game, () => _shine.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _shine.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event fade to state machine
        /// </summary>
        public void fade_fadeAnim()
        {
            // Targets the node found under the name "fade". The event name is a string literal, so
            // a spelling the state machine does not know still compiles and only shows up at run
            // time, in whatever way SendEvent treats an unknown event.
            Log.Info("Sending event fade fadeAnim");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fade.StateMachine.SendEvent(new ParamEvent<string>("fadeAnim")));
        }
 
        /// <summary>
        /// Send event fade to state machine
        /// </summary>
        public void fade_fadeAnim_Sync(bool marshal=true)
        {
            // The Sync variant lets the caller choose between the marshalled path and a direct
            // send; the fade node, the event string "fadeAnim" and the log text stay the same on
            // both.
            if (marshal)
            {
                Log.Info("Sending event fade fadeAnim");
                Pulse.ContextMarshaller.Marshal(Game, () => _fade.StateMachine.SendEvent(new ParamEvent<string>("fadeAnim")));
            }
            else
            {
                // Direct branch: no lambda is created, and the ParamEvent is built and sent
                // immediately within this call.
                _fade.StateMachine.SendEvent(new ParamEvent<string>("fadeAnim"));
            }
        }
        /// <summary>
        /// Send event fade to state machine
        /// </summary>
        public void fade_default()
        {
            // Sends "default" to the fade node. Shine and fade each get their own "default" send,
            // so resetting both takes two calls, one per node.
            Log.Info("Sending event fade default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _fade.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event fade to state machine
        /// </summary>
        public void fade_default_Sync(bool marshal=true)
        {
            // A bare fade_default_Sync() logs and marshals; the non-Sync fade_default has no way
            // to skip marshalling, so the direct route exists only through this form.
            if (marshal)
            {
                Log.Info("Sending event fade default");
                Pulse.ContextMarshaller.Marshal(Game, () => _fade.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _fade.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_percentage()
        {
            // First of seventeen event strings sent to _prize_2: eight base names, the same eight
            // with a _dis suffix, and "default". The prize_1 and prize_0 groups below use exactly
            // the same strings and differ only in the field they target, so a call meant for one
            // slot must use the method carrying that slot's number.
            Log.Info("Sending event prize_2 win_percentage");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_percentage")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_percentage_Sync(bool marshal=true)
        {
            // Both branches build the same ParamEvent<string>("win_percentage"); only the route to
            // _prize_2's state machine and the presence of the log line differ.
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_percentage");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_percentage")));
            }
            else
            {
                // Direct send to _prize_2 with no log; use the default argument instead if the
                // request should appear in the log.
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_percentage"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_small()
        {
            // Sends "win_experience_booster_small" to _prize_2. This string and its _big sibling
            // below are separate events, and nothing here relates them, so any link between the
            // two lives in the node's state machine.
            Log.Info("Sending event prize_2 win_experience_booster_small");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_small_Sync(bool marshal=true)
        {
            // With marshal true the log line names both the node and the event, which lets a log
            // reader tell this request apart from the same event sent to prize_1 or prize_0.
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_experience_booster_small");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_big()
        {
            // Sends "win_experience_booster_big" to _prize_2 through MarshalAsync. The log text
            // contains the event name verbatim, so searching the log for that name finds these
            // requests.
            Log.Info("Sending event prize_2 win_experience_booster_big");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_big_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_experience_booster_big");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_free_spins()
        {
            // Sends "win_free_spins". The prize_2 methods never touch the child nodes found under
            // prize_2, such as prizeText or wheelType; those have their own fields, and only
            // wheelType has send methods in this class.
            Log.Info("Sending event prize_2 win_free_spins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_free_spins_Sync(bool marshal=true)
        {
            // Sync form of win_free_spins; leaving marshal at its default keeps the send on the
            // logged, marshalled path.
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_free_spins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_contest_booster()
        {
            // Sends "win_contest_booster" to _prize_2. Each call builds its own lambda, so calling
            // two prize_2 methods in a row hands the marshaller two independent sends.
            Log.Info("Sending event prize_2 win_contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_contest_booster_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_contest_booster");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_machine_free_spins()
        {
            // Sends "win_machine_free_spins", a separate event from "win_free_spins"; this class
            // passes the whole string and does no matching of its own.
            Log.Info("Sending event prize_2 win_machine_free_spins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_machine_free_spins_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_machine_free_spins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_choose_free_spin()
        {
            // Sends "win_choose_free_spin", with a singular spin unlike the two free_spins events.
            // Keep the spelling exact when adding callers, because the literal is the only link to
            // the state machine.
            Log.Info("Sending event prize_2 win_choose_free_spin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_choose_free_spin_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_choose_free_spin");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_continues_purchase()
        {
            // Sends "win_continues_purchase", the last of the eight base names; the _dis group
            // that follows repeats the same eight in the same order.
            Log.Info("Sending event prize_2 win_continues_purchase");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_continues_purchase_Sync(bool marshal=true)
        {
            // Same route selection as the other prize_2 Sync methods, for the
            // "win_continues_purchase" event.
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_continues_purchase");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_percentage_dis()
        {
            // Start of the _dis group. "win_percentage_dis" is its own event string, not a
            // modifier applied to "win_percentage", so showing one form and then the other takes
            // two separate sends.
            Log.Info("Sending event prize_2 win_percentage_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_percentage_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_percentage_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_small_dis()
        {
            // Sends "win_experience_booster_small_dis" to _prize_2 with the same async hand-off as
            // its base-name partner, prize_2_win_experience_booster_small.
            Log.Info("Sending event prize_2 win_experience_booster_small_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_small_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_experience_booster_small_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_big_dis()
        {
            // Sends "win_experience_booster_big_dis"; like every prize_2 method, it builds the
            // event inside the lambda, so no event object is shared between calls.
            Log.Info("Sending event prize_2 win_experience_booster_big_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_experience_booster_big_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_experience_booster_big_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_free_spins_dis()
        {
            // Sends "win_free_spins_dis". It reaches only the prize_2 node's state machine; the
            // table_2 node has its own "dis" event, which this method does not send.
            Log.Info("Sending event prize_2 win_free_spins_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_free_spins_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_free_spins_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_contest_booster_dis()
        {
            // Sends "win_contest_booster_dis" to _prize_2 through MarshalAsync, logging the
            // request first.
            Log.Info("Sending event prize_2 win_contest_booster_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_contest_booster_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_contest_booster_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_machine_free_spins_dis()
        {
            // Sends "win_machine_free_spins_dis", the _dis partner of
            // prize_2_win_machine_free_spins.
            Log.Info("Sending event prize_2 win_machine_free_spins_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_machine_free_spins_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_machine_free_spins_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_choose_free_spin_dis()
        {
            // Sends "win_choose_free_spin_dis"; the singular spin from the base name carries over
            // into the _dis form.
            Log.Info("Sending event prize_2 win_choose_free_spin_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_choose_free_spin_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_choose_free_spin_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_continues_purchase_dis()
        {
            // Sends "win_continues_purchase_dis", the last _dis event for prize_2.
            Log.Info("Sending event prize_2 win_continues_purchase_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_win_continues_purchase_dis_Sync(bool marshal=true)
        {
            // Called with marshal true, this logs and then uses Marshal; with false it sends the
            // _dis event directly and without logging.
            if (marshal)
            {
                Log.Info("Sending event prize_2 win_continues_purchase_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis"));
            }
        }
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_default()
        {
            // Sends "default" to _prize_2. Every node in this class that has send methods has a
            // "default" method except the three wheelType nodes.
            Log.Info("Sending event prize_2 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event prize_2 to state machine
        /// </summary>
        public void prize_2_default_Sync(bool marshal=true)
        {
            // Sync reset of _prize_2; with marshal false the reset runs on the caller's thread
            // before this method returns.
            if (marshal)
            {
                Log.Info("Sending event prize_2 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _prize_2.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event prize_2prizeTypewheelType to state machine
        /// </summary>
        public void prize_2prizeTypewheelType_3()
        {
            // Targets _prize_2prizeTypewheelType, found by searching under prize_2's prizeType
            // node. The event name is the one-character string "3" passed as text. There is no
            // numeric overload, so a caller holding a number must pick one of the three methods.
            Log.Info("Sending event prize_2prizeTypewheelType 3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }
 
        /// <summary>
        /// Send event prize_2prizeTypewheelType to state machine
        /// </summary>
        public void prize_2prizeTypewheelType_3_Sync(bool marshal=true)
        {
            // Both branches send the string "3"; the direct branch writes no log line.
            if (marshal)
            {
                Log.Info("Sending event prize_2prizeTypewheelType 3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }
        /// <summary>
        /// Send event prize_2prizeTypewheelType to state machine
        /// </summary>
        public void prize_2prizeTypewheelType_2()
        {
            // Sends the string "2" to the same wheelType node; the three wheelType methods differ
            // only in that literal.
            Log.Info("Sending event prize_2prizeTypewheelType 2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }
 
        /// <summary>
        /// Send event prize_2prizeTypewheelType to state machine
        /// </summary>
        public void prize_2prizeTypewheelType_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_2prizeTypewheelType 2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }
        /// <summary>
        /// Send event prize_2prizeTypewheelType to state machine
        /// </summary>
        public void prize_2prizeTypewheelType_1()
        {
            // Sends "1". This class has no "default" method for any wheelType node; the only
            // events it can send them are "3", "2" and "1".
            Log.Info("Sending event prize_2prizeTypewheelType 1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
 
        /// <summary>
        /// Send event prize_2prizeTypewheelType to state machine
        /// </summary>
        public void prize_2prizeTypewheelType_1_Sync(bool marshal=true)
        {
            // Sync form of the "1" send to prize_2's wheelType node, with the usual logged Marshal
            // path or silent direct send.
            if (marshal)
            {
                Log.Info("Sending event prize_2prizeTypewheelType 1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _prize_2prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_percentage()
        {
            // Start of the prize_1 group, identical to the prize_2 group above except that every
            // send goes to _prize_1. A change to the event vocabulary has to be made in all three
            // prize groups to keep them matching.
            Log.Info("Sending event prize_1 win_percentage");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_percentage")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_percentage_Sync(bool marshal=true)
        {
            // Leaving marshal at its default keeps this prize_1 send on the logged, marshalled
            // path; passing false sends "win_percentage" at once on the caller's thread.
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_percentage");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_percentage")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_percentage"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_small()
        {
            // Sends "win_experience_booster_small" to _prize_1; the log line names prize_1, which
            // tells these requests apart from the prize_0 and prize_2 ones with the same event.
            Log.Info("Sending event prize_1 win_experience_booster_small");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_small_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_experience_booster_small");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_big()
        {
            // Sends "win_experience_booster_big" to _prize_1 through MarshalAsync.
            Log.Info("Sending event prize_1 win_experience_booster_big");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_big_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_experience_booster_big");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_free_spins()
        {
            // Sends "win_free_spins" to _prize_1. The lambda reads _prize_1 when it runs, the same
            // late read used by every async method here.
            Log.Info("Sending event prize_1 win_free_spins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_free_spins_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_free_spins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_contest_booster()
        {
            // Sends "win_contest_booster" to _prize_1. Each prize node receives only the events
            // sent to it, so showing the same prize on two slots takes two calls.
            Log.Info("Sending event prize_1 win_contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_contest_booster_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_contest_booster");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_machine_free_spins()
        {
            // Sends "win_machine_free_spins" to _prize_1.
            Log.Info("Sending event prize_1 win_machine_free_spins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_machine_free_spins_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_machine_free_spins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_choose_free_spin()
        {
            // Sends "win_choose_free_spin" to _prize_1.
            Log.Info("Sending event prize_1 win_choose_free_spin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_choose_free_spin_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_choose_free_spin");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_continues_purchase()
        {
            // Sends "win_continues_purchase", the last base-name event for prize_1.
            Log.Info("Sending event prize_1 win_continues_purchase");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_continues_purchase_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_continues_purchase");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_percentage_dis()
        {
            // First prize_1 _dis event. It reaches _prize_1 only, and it is a different send from
            // prize_1_win_percentage, not a second argument to it.
            Log.Info("Sending event prize_1 win_percentage_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_percentage_dis_Sync(bool marshal=true)
        {
            // Sync form of the prize_1 "win_percentage_dis" send; the direct branch skips the log.
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_percentage_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_small_dis()
        {
            // Sends "win_experience_booster_small_dis" to _prize_1.
            Log.Info("Sending event prize_1 win_experience_booster_small_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_small_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_experience_booster_small_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_big_dis()
        {
            // Sends "win_experience_booster_big_dis" to _prize_1.
            Log.Info("Sending event prize_1 win_experience_booster_big_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_experience_booster_big_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_experience_booster_big_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_free_spins_dis()
        {
            // Sends "win_free_spins_dis" to _prize_1; table_1's separate "dis" event is not sent
            // by this method.
            Log.Info("Sending event prize_1 win_free_spins_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_free_spins_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_free_spins_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_contest_booster_dis()
        {
            // Sends "win_contest_booster_dis" to _prize_1.
            Log.Info("Sending event prize_1 win_contest_booster_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_contest_booster_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_contest_booster_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_machine_free_spins_dis()
        {
            // Sends "win_machine_free_spins_dis" to _prize_1.
            Log.Info("Sending event prize_1 win_machine_free_spins_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_machine_free_spins_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_machine_free_spins_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_choose_free_spin_dis()
        {
            // Sends "win_choose_free_spin_dis" to _prize_1.
            Log.Info("Sending event prize_1 win_choose_free_spin_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_choose_free_spin_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_choose_free_spin_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_continues_purchase_dis()
        {
            // Sends "win_continues_purchase_dis", the last _dis event for prize_1.
            Log.Info("Sending event prize_1 win_continues_purchase_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_win_continues_purchase_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1 win_continues_purchase_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis"));
            }
        }
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_default()
        {
            // Sends "default" to _prize_1. Each prize slot is reset separately, so resetting all
            // three takes prize_0_default, prize_1_default and prize_2_default.
            Log.Info("Sending event prize_1 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event prize_1 to state machine
        /// </summary>
        public void prize_1_default_Sync(bool marshal=true)
        {
            // Sync reset of _prize_1; the marshal flag only chooses the route and the logging, not
            // the event.
            if (marshal)
            {
                Log.Info("Sending event prize_1 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _prize_1.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event prize_1prizeTypewheelType to state machine
        /// </summary>
        public void prize_1prizeTypewheelType_3()
        {
            // This wheelType node was found under prize_1's prizeType, so these three methods
            // never reach the wheelType nodes of prize_0 or prize_2, even though all three share
            // the name.
            Log.Info("Sending event prize_1prizeTypewheelType 3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }
 
        /// <summary>
        /// Send event prize_1prizeTypewheelType to state machine
        /// </summary>
        public void prize_1prizeTypewheelType_3_Sync(bool marshal=true)
        {
            // Sync form of the "3" send to prize_1's wheelType node.
            if (marshal)
            {
                Log.Info("Sending event prize_1prizeTypewheelType 3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }
        /// <summary>
        /// Send event prize_1prizeTypewheelType to state machine
        /// </summary>
        public void prize_1prizeTypewheelType_2()
        {
            // Sends the string "2" to prize_1's wheelType node.
            Log.Info("Sending event prize_1prizeTypewheelType 2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }
 
        /// <summary>
        /// Send event prize_1prizeTypewheelType to state machine
        /// </summary>
        public void prize_1prizeTypewheelType_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1prizeTypewheelType 2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }
        /// <summary>
        /// Send event prize_1prizeTypewheelType to state machine
        /// </summary>
        public void prize_1prizeTypewheelType_1()
        {
            // Sends the string "1" to prize_1's wheelType node.
            Log.Info("Sending event prize_1prizeTypewheelType 1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
 
        /// <summary>
        /// Send event prize_1prizeTypewheelType to state machine
        /// </summary>
        public void prize_1prizeTypewheelType_1_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_1prizeTypewheelType 1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _prize_1prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_percentage()
        {
            // Start of the prize_0 group, with the same event vocabulary as prize_1 and prize_2;
            // the number in the method name is the only thing that tells the slots apart.
            Log.Info("Sending event prize_0 win_percentage");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_percentage")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_percentage_Sync(bool marshal=true)
        {
            // Sync form of the prize_0 "win_percentage" send; a bare call logs and marshals.
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_percentage");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_percentage")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_percentage"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_small()
        {
            // Sends "win_experience_booster_small" to _prize_0.
            Log.Info("Sending event prize_0 win_experience_booster_small");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_small_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_experience_booster_small");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_big()
        {
            // Sends "win_experience_booster_big" to _prize_0.
            Log.Info("Sending event prize_0 win_experience_booster_big");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_big_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_experience_booster_big");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_free_spins()
        {
            // Sends "win_free_spins" to _prize_0.
            Log.Info("Sending event prize_0 win_free_spins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_free_spins_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_free_spins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_contest_booster()
        {
            // Sends "win_contest_booster" to _prize_0.
            Log.Info("Sending event prize_0 win_contest_booster");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_contest_booster_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_contest_booster");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_machine_free_spins()
        {
            // Sends "win_machine_free_spins" to _prize_0.
            Log.Info("Sending event prize_0 win_machine_free_spins");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_machine_free_spins_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_machine_free_spins");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_choose_free_spin()
        {
            // Sends "win_choose_free_spin" to _prize_0.
            Log.Info("Sending event prize_0 win_choose_free_spin");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_choose_free_spin_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_choose_free_spin");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_continues_purchase()
        {
            // Sends "win_continues_purchase", the last base-name event for prize_0.
            Log.Info("Sending event prize_0 win_continues_purchase");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_continues_purchase_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_continues_purchase");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_percentage_dis()
        {
            // First prize_0 _dis event, a separate string from "win_percentage".
            Log.Info("Sending event prize_0 win_percentage_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_percentage_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_percentage_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_percentage_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_small_dis()
        {
            // Sends "win_experience_booster_small_dis" to _prize_0.
            Log.Info("Sending event prize_0 win_experience_booster_small_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_small_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_experience_booster_small_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_small_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_big_dis()
        {
            // Sends "win_experience_booster_big_dis" to _prize_0.
            Log.Info("Sending event prize_0 win_experience_booster_big_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_experience_booster_big_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_experience_booster_big_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_experience_booster_big_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_free_spins_dis()
        {
            // Sends "win_free_spins_dis" to _prize_0.
            Log.Info("Sending event prize_0 win_free_spins_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_free_spins_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_free_spins_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_free_spins_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_contest_booster_dis()
        {
            // Sends "win_contest_booster_dis" to _prize_0.
            Log.Info("Sending event prize_0 win_contest_booster_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_contest_booster_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_contest_booster_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_contest_booster_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_machine_free_spins_dis()
        {
            // Sends "win_machine_free_spins_dis" to _prize_0.
            Log.Info("Sending event prize_0 win_machine_free_spins_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_machine_free_spins_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_machine_free_spins_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_machine_free_spins_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_choose_free_spin_dis()
        {
            // Sends "win_choose_free_spin_dis" to _prize_0.
            Log.Info("Sending event prize_0 win_choose_free_spin_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_choose_free_spin_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_choose_free_spin_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_choose_free_spin_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_continues_purchase_dis()
        {
            // Sends "win_continues_purchase_dis", the last _dis event for prize_0.
            Log.Info("Sending event prize_0 win_continues_purchase_dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_win_continues_purchase_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0 win_continues_purchase_dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("win_continues_purchase_dis"));
            }
        }
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_default()
        {
            // Sends "default" to _prize_0, completing the set of three per-slot resets.
            Log.Info("Sending event prize_0 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event prize_0 to state machine
        /// </summary>
        public void prize_0_default_Sync(bool marshal=true)
        {
            // Sync reset of _prize_0; the direct branch sends without logging.
            if (marshal)
            {
                Log.Info("Sending event prize_0 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _prize_0.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event prize_0prizeTypewheelType to state machine
        /// </summary>
        public void prize_0prizeTypewheelType_3()
        {
            // prize_0's wheelType node, found under its own prizeType node; sends the string "3".
            Log.Info("Sending event prize_0prizeTypewheelType 3");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3")));
        }
 
        /// <summary>
        /// Send event prize_0prizeTypewheelType to state machine
        /// </summary>
        public void prize_0prizeTypewheelType_3_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0prizeTypewheelType 3");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3")));
            }
            else
            {
                _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("3"));
            }
        }
        /// <summary>
        /// Send event prize_0prizeTypewheelType to state machine
        /// </summary>
        public void prize_0prizeTypewheelType_2()
        {
            // Sends the string "2" to prize_0's wheelType node.
            Log.Info("Sending event prize_0prizeTypewheelType 2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2")));
        }
 
        /// <summary>
        /// Send event prize_0prizeTypewheelType to state machine
        /// </summary>
        public void prize_0prizeTypewheelType_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event prize_0prizeTypewheelType 2");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2")));
            }
            else
            {
                _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("2"));
            }
        }
        /// <summary>
        /// Send event prize_0prizeTypewheelType to state machine
        /// </summary>
        public void prize_0prizeTypewheelType_1()
        {
            // Sends the string "1" to prize_0's wheelType node.
            Log.Info("Sending event prize_0prizeTypewheelType 1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1")));
        }
 
        /// <summary>
        /// Send event prize_0prizeTypewheelType to state machine
        /// </summary>
        public void prize_0prizeTypewheelType_1_Sync(bool marshal=true)
        {
            // Sync form of the "1" send; the direct branch writes no log line.
            if (marshal)
            {
                Log.Info("Sending event prize_0prizeTypewheelType 1");
                Pulse.ContextMarshaller.Marshal(Game, () => _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1")));
            }
            else
            {
                _prize_0prizeTypewheelType.StateMachine.SendEvent(new ParamEvent<string>("1"));
            }
        }
        /// <summary>
        /// Send event table_2 to state machine
        /// </summary>
        public void table_2_dis()
        {
            // Targets the node found as "table_2". Tables have only two events here, "dis" and
            // "default". "dis" is a separate event from the _dis-suffixed prize events, and
            // sending one does not send the other.
            Log.Info("Sending event table_2 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _table_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
 
        /// <summary>
        /// Send event table_2 to state machine
        /// </summary>
        public void table_2_dis_Sync(bool marshal=true)
        {
            // Sync form of table_2's "dis"; a bare call logs and marshals.
            if (marshal)
            {
                Log.Info("Sending event table_2 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _table_2.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                // Direct send of "dis" to table_2 on the caller's thread, without logging.
                _table_2.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Send event table_2 to state machine
        /// </summary>
        public void table_2_default()
        {
            // Sends "default" to table_2; it does not reset _prize_2, which has its own
            // prize_2_default.
            Log.Info("Sending event table_2 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _table_2.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event table_2 to state machine
        /// </summary>
        public void table_2_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event table_2 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _table_2.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _table_2.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event table_1 to state machine
        /// </summary>
        public void table_1_dis()
        {
            // table_1 and the prize_1 node are separate nodes with separate state machines, so
            // putting a slot and its table into matching states takes one call to each.
            Log.Info("Sending event table_1 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _table_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
 
        /// <summary>
        /// Send event table_1 to state machine
        /// </summary>
        public void table_1_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event table_1 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _table_1.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _table_1.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Send event table_1 to state machine
        /// </summary>
        public void table_1_default()
        {
            // Sends "default" to table_1.
            Log.Info("Sending event table_1 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _table_1.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event table_1 to state machine
        /// </summary>
        public void table_1_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event table_1 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _table_1.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _table_1.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event table_0 to state machine
        /// </summary>
        public void table_0_dis()
        {
            // Sends "dis" to table_0.
            Log.Info("Sending event table_0 dis");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _table_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
        }
 
        /// <summary>
        /// Send event table_0 to state machine
        /// </summary>
        public void table_0_dis_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event table_0 dis");
                Pulse.ContextMarshaller.Marshal(Game, () => _table_0.StateMachine.SendEvent(new ParamEvent<string>("dis")));
            }
            else
            {
                _table_0.StateMachine.SendEvent(new ParamEvent<string>("dis"));
            }
        }
        /// <summary>
        /// Send event table_0 to state machine
        /// </summary>
        public void table_0_default()
        {
            // Sends "default" to table_0.
            Log.Info("Sending event table_0 default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _table_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event table_0 to state machine
        /// </summary>
        public void table_0_default_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event table_0 default");
                Pulse.ContextMarshaller.Marshal(Game, () => _table_0.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _table_0.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_default()
        {
            // Sends "default" to the node found as "Lights" and stored in _lights. Lights has four
            // events here: "default", "item_0", "item_1" and "item_2".
            Log.Info("Sending event Lights default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_default_Sync(bool marshal=true)
        {
            // Sync form of the Lights reset; the direct branch skips the log.
            if (marshal)
            {
                Log.Info("Sending event Lights default");
                Pulse.ContextMarshaller.Marshal(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                _lights.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_item_0()
        {
            // Sends "item_0" to the Lights node. Although the string matches the name of the
            // item_0 button, nothing in this class sends it when that button is clicked.
            // Onitem_0Clicked only logs and raises item_0Clicked, so a subscriber must call this
            // method if the two are to be linked.
            Log.Info("Sending event Lights item_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("item_0")));
        }
 
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_item_0_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Lights item_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("item_0")));
            }
            else
            {
                _lights.StateMachine.SendEvent(new ParamEvent<string>("item_0"));
            }
        }
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_item_1()
        {
            // Sends "item_1" to Lights. Selecting one item takes one call; this class does not
            // clear the previous item's state itself.
            Log.Info("Sending event Lights item_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("item_1")));
        }
 
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_item_1_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Lights item_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("item_1")));
            }
            else
            {
                _lights.StateMachine.SendEvent(new ParamEvent<string>("item_1"));
            }
        }
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_item_2()
        {
            // Sends "item_2" to Lights.
            Log.Info("Sending event Lights item_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("item_2")));
        }
 
        /// <summary>
        /// Send event Lights to state machine
        /// </summary>
        public void Lights_item_2_Sync(bool marshal=true)
        {
            // Sync form of the "item_2" send to Lights.
            if (marshal)
            {
                Log.Info("Sending event Lights item_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _lights.StateMachine.SendEvent(new ParamEvent<string>("item_2")));
            }
            else
            {
                _lights.StateMachine.SendEvent(new ParamEvent<string>("item_2"));
            }
        }
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_item_0()
        {
            // Inners takes the same item_0, item_1 and item_2 strings as Lights, but as separate
            // sends to a separate node, so updating both takes a call to each.
            Log.Info("Sending event Inners item_0");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("item_0")));
        }
 
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_item_0_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Inners item_0");
                Pulse.ContextMarshaller.Marshal(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("item_0")));
            }
            else
            {
                _inners.StateMachine.SendEvent(new ParamEvent<string>("item_0"));
            }
        }
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_item_1()
        {
            // Sends "item_1" to Inners.
            Log.Info("Sending event Inners item_1");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("item_1")));
        }
 
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_item_1_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Inners item_1");
                Pulse.ContextMarshaller.Marshal(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("item_1")));
            }
            else
            {
                _inners.StateMachine.SendEvent(new ParamEvent<string>("item_1"));
            }
        }
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_item_2()
        {
            // Sends "item_2" to Inners.
            Log.Info("Sending event Inners item_2");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("item_2")));
        }
 
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_item_2_Sync(bool marshal=true)
        {
            if (marshal)
            {
                Log.Info("Sending event Inners item_2");
                Pulse.ContextMarshaller.Marshal(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("item_2")));
            }
            else
            {
                _inners.StateMachine.SendEvent(new ParamEvent<string>("item_2"));
            }
        }
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_default()
        {
            // Sends "default" to Inners.
            Log.Info("Sending event Inners default");
            Pulse.ContextMarshaller.MarshalAsync(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("default")));
        }
 
        /// <summary>
        /// Send event Inners to state machine
        /// </summary>
        public void Inners_default_Sync(bool marshal=true)
        {
            // Sync form of the Inners reset; a bare call logs and uses Marshal.
            if (marshal)
            {
                Log.Info("Sending event Inners default");
                Pulse.ContextMarshaller.Marshal(Game, () => _inners.StateMachine.SendEvent(new ParamEvent<string>("default")));
            }
            else
            {
                // Direct reset of Inners on the caller's thread, with no log line.
                _inners.StateMachine.SendEvent(new ParamEvent<string>("default"));
            }
        }
        /// <summary>
        /// The logger
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(nameof(BonusBonusAfterPurchaseViewBase));
        /// <summary>
        /// Base view
        /// </summary>
        public BonusBonusAfterPurchaseViewBase(Node root):base(root.Game, root.ContentManager)
        {
           
            // Runs after the base constructor, which has already received root.Game and
            // root.ContentManager. root is dereferenced in that base call, so a null root fails
            // with NullReferenceException before any line here runs. Log is one static logger
            // shared by every instance.
            Log.Trace("Constructor");
            // The view takes its bounding rectangle from root at construction time.
            BoundingRect = root.BoundingRect;
            // root becomes a child of this view before the lookups. InitializeComponent searches
            // from root itself, so the lookups do not depend on this step.
            AddChild(root);
            // Looks up every named node, then wires the three Clicked handlers. Each prizeType,
            // prizeText, flyStartPoint, wheelType and MachineIconHolder is searched for under its
            // own prize node rather than the whole tree. The first missing name throws
            // ViewVerificationException, which ends construction after root has already been added
            // as a child. Fields looked up later stay null, and no handler is attached, because
            // wiring comes last.
            InitializeComponent(root);
        }

        /// <summary>
        /// Set once in InitializeComponent from the constructor argument; every other node field is
        /// found by searching beneath it.
        /// </summary>
        protected Node _root;
        /// <summary>
        /// Getter-only access for outside code; the field stays protected, so subclasses can reach
        /// it directly.
        /// </summary>
        public Node SceneRoot { get => _root; }

        /// <summary>
        /// Target of the shine_* methods; non-null once the constructor has completed, since its
        /// lookup is checked.
        /// </summary>
        protected Node _shine;
        public Node Shine { get => _shine; }
     
        /// <summary>
        /// Target of the fade_* methods; looked up by the name "fade".
        /// </summary>
        protected Node _fade;
        public Node Fade { get => _fade; }
     
        /// <summary>
        /// Target of every prize_2_* send method, and the parent under which prize_2's prizeType
        /// node is searched.
        /// </summary>
        protected Node _prize_2;
        public Node Prize_2 { get => _prize_2; }
     
        /// <summary>
        /// Searching under _prize_2 ties this field to the prizeType node inside prize_2, even
        /// though prize_1 and prize_0 contain nodes with the same name.
        /// </summary>
        protected Node _prize_2prizeType;
        public Node Prize_2prizeType { get => _prize_2prizeType; }
     
        /// <summary>
        /// Looked up with BfSearch&lt;BitmapTextNode&gt;. This class never writes to it, so its
        /// content is left to subclasses or to callers through the property.
        /// </summary>
        protected BitmapTextNode _prize_2prizeTypeprizeText;
        public BitmapTextNode Prize_2prizeTypeprizeText { get => _prize_2prizeTypeprizeText; }
     
        /// <summary>
        /// This class only looks this node up and exposes it; it sends it no events.
        /// </summary>
        protected Node _prize_2prizeTypeflyStartPoint;
        public Node Prize_2prizeTypeflyStartPoint { get => _prize_2prizeTypeflyStartPoint; }
     
        /// <summary>
        /// Target of the prize_2prizeTypewheelType_* methods, which send only "3", "2" or "1".
        /// </summary>
        protected Node _prize_2prizeTypewheelType;
        public Node Prize_2prizeTypewheelType { get => _prize_2prizeTypewheelType; }
     
        /// <summary>
        /// Looked up and exposed only; no method here adds anything to it or sends it events.
        /// </summary>
        protected Node _prize_2prizeTypeMachineIconHolder;
        public Node Prize_2prizeTypeMachineIconHolder { get => _prize_2prizeTypeMachineIconHolder; }
     
        /// <summary>
        /// Target of the prize_1_* methods, and the parent for prize_1's prizeType lookups.
        /// </summary>
        protected Node _prize_1;
        public Node Prize_1 { get => _prize_1; }
     
        protected Node _prize_1prizeType;
        public Node Prize_1prizeType { get => _prize_1prizeType; }
     
        protected BitmapTextNode _prize_1prizeTypeprizeText;
        public BitmapTextNode Prize_1prizeTypeprizeText { get => _prize_1prizeTypeprizeText; }
     
        protected Node _prize_1prizeTypeflyStartPoint;
        public Node Prize_1prizeTypeflyStartPoint { get => _prize_1prizeTypeflyStartPoint; }
     
        protected Node _prize_1prizeTypewheelType;
        public Node Prize_1prizeTypewheelType { get => _prize_1prizeTypewheelType; }
     
        protected Node _prize_1prizeTypeMachineIconHolder;
        public Node Prize_1prizeTypeMachineIconHolder { get => _prize_1prizeTypeMachineIconHolder; }
     
        /// <summary>
        /// Target of the prize_0_* methods, and the parent for prize_0's prizeType lookups.
        /// </summary>
        protected Node _prize_0;
        public Node Prize_0 { get => _prize_0; }
     
        protected Node _prize_0prizeType;
        public Node Prize_0prizeType { get => _prize_0prizeType; }
     
        protected BitmapTextNode _prize_0prizeTypeprizeText;
        public BitmapTextNode Prize_0prizeTypeprizeText { get => _prize_0prizeTypeprizeText; }
     
        protected Node _prize_0prizeTypeflyStartPoint;
        public Node Prize_0prizeTypeflyStartPoint { get => _prize_0prizeTypeflyStartPoint; }
     
        protected Node _prize_0prizeTypewheelType;
        public Node Prize_0prizeTypewheelType { get => _prize_0prizeTypewheelType; }
     
        protected Node _prize_0prizeTypeMachineIconHolder;
        public Node Prize_0prizeTypeMachineIconHolder { get => _prize_0prizeTypeMachineIconHolder; }
     
        /// <summary>
        /// Target of table_2_dis and table_2_default. Like the other node fields, it has a getter
        /// only, so outside code cannot replace it.
        /// </summary>
        protected Node _table_2;
        public Node Table_2 { get => _table_2; }
     
        protected Node _table_1;
        public Node Table_1 { get => _table_1; }
     
        protected Node _table_0;
        public Node Table_0 { get => _table_0; }
     
        /// <summary>
        /// Looked up as a ButtonNode because its Clicked event is wired to Onitem_2Clicked. The
        /// three item buttons are the only nodes whose events flow into this class rather than out
        /// of it.
        /// </summary>
        protected ButtonNode _item_2;
        public ButtonNode Item_2 { get => _item_2; }
     
        protected ButtonNode _item_1;
        public ButtonNode Item_1 { get => _item_1; }
     
        protected ButtonNode _item_0;
        public ButtonNode Item_0 { get => _item_0; }
     
        /// <summary>
        /// Found under the name "Lights"; target of the Lights_* methods.
        /// </summary>
        protected Node _lights;
        public Node Lights { get => _lights; }
     
        /// <summary>
        /// Found under the name "Inners"; target of the Inners_* methods.
        /// </summary>
        protected Node _inners;
        public Node Inners { get => _inners; }
     

        /// <summary>
        /// Raised by Onitem_2Clicked after it logs. With no subscribers nothing happens, and
        /// subscribers run synchronously within the button's click notification.
        /// </summary>
        public event Action item_2Clicked;

        /// <summary>
        /// Raised by Onitem_1Clicked; carries no arguments, so a subscriber learns which button was
        /// clicked only from which event it subscribed to.
        /// </summary>
        public event Action item_1Clicked;

        /// <summary>
        /// Raised by Onitem_0Clicked, the last of the three per-button events.
        /// </summary>
        public event Action item_0Clicked;

        /// <summary>
        /// On Initialize
        /// </summary>
        protected override void OnInitialize()
        {
            // InitializeComponent runs from the constructor, not from here, so overriding this
            // method does not affect the lookups or the click wiring.
            Log.Trace("OnInitialize");
            // The trace is written before the base initialization runs.
            base.OnInitialize();
        }
        /// <summary>
        /// On Deinitialize
        /// </summary>
        protected override void OnDeinitialize()
        {
            // Traces and defers to the base; it does not detach the click handlers, which happens
            // only in Dispose.
            Log.Trace("OnDeinitialize");
            base.OnDeinitialize();
        }
        /// <summary>
        /// Item_2 clicked handler
        /// </summary>
        protected virtual void Onitem_2Clicked()
        {
            // Logs, then raises item_2Clicked. The method is protected virtual, so a subclass can
            // override it; an override that does not call base leaves item_2Clicked unraised and
            // skips this log line.
            Log.Info("item_2Clicked");
            //handle the user code
            item_2Clicked?.Invoke();
            
        }
        /// <summary>
        /// Item_1 clicked handler
        /// </summary>
        protected virtual void Onitem_1Clicked()
        {
            // Same as Onitem_2Clicked for the item_1 button; the ?. guard makes a click with no
            // subscribers a no-op after the log.
            Log.Info("item_1Clicked");
            //handle the user code
            item_1Clicked?.Invoke();
            
        }
        /// <summary>
        /// Item_0 clicked handler
        /// </summary>
        protected virtual void Onitem_0Clicked()
        {
            // An exception thrown by a subscriber of item_0Clicked is not caught here and leaves
            // through the button's Clicked notification.
            Log.Info("item_0Clicked");
            //handle the user code
            item_0Clicked?.Invoke();
            
        }
        /// <summary>
        /// Unsubscribe
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Detaches the three click handlers whether disposing is true or false. The null
            // checks let this run even if construction stopped before the button fields were
            // assigned. Subscribers of item_0Clicked, item_1Clicked and item_2Clicked are not
            // cleared; clicks simply stop raising those events.
            Log.Trace("Dispose");
            // ReSharper disable once UseNullPropagation
            if (_item_2 != null) _item_2.Clicked -= Onitem_2Clicked;
            // ReSharper disable once UseNullPropagation
            if (_item_1 != null) _item_1.Clicked -= Onitem_1Clicked;
            // ReSharper disable once UseNullPropagation
            if (_item_0 != null) _item_0.Clicked -= Onitem_0Clicked;
            // Base cleanup runs last, after the handlers are detached, so a click raised during
            // the base teardown no longer reaches them.
            base.Dispose(disposing);

        }
    }
}
