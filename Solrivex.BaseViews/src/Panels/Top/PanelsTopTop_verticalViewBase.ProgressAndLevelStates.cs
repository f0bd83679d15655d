/*
 * Sends named string events to the state machines of child nodes held in fields of this partial
 * class, with one public method per node and event. The plain form of each method logs and then
 * hands the send to Pulse.ContextMarshaller.MarshalAsync with this.Game. The _Sync form takes a
 * marshal flag, true by default: when true it logs and uses Pulse.ContextMarshaller.Marshal, and
 * when false it calls SendEvent directly on the caller's thread. The event text is always the part
 * of the method name after the node prefix, wrapped in a new ParamEvent<String>. No method returns
 * a value or reads state back, and the only shared state is the node fields and this.Game, which
 * must be non-null by the time each send runs.
 */
using System;
using Pulse.Scene;
using Pulse.Utils;
using Pulse.Renderers;
using Pulse.Events;
using System.Runtime.CompilerServices;
using Pulse.Content;
using Pulse;
using MetroLog;
using Pulse.Components;

namespace Solrivex.BaseViews.Panels.Top
{
    public partial class PanelsTopTop_verticalViewBase : Node
    {
        /// <summary>
        /// Sends "dis" to _progressBarBtn's state machine. Calling it with no argument takes the
        /// marshalled path because marshal defaults to true. Passing false skips both the log line
        /// and the marshaller.
        /// </summary>
        public void ProgressBarBtn_dis_Sync(bool marshal = true)
        {
            // The flag only decides how the send is dispatched. The event name and the target node
            // are the same in both branches.
            if (marshal)
            {
                Log.Info("Sending event ProgressBarBtn dis", null);
                // The lambda captures this, not the node, so _progressBarBtn is read when the
                // marshaller runs the delegate rather than when this method is called. If the
                // field is reassigned in between, the newer node receives the event, and if the
                // field is null at that moment the lambda throws there.
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis")));
            }
            else
            {
                // This branch writes no log entry, so a send made with marshal = false leaves no
                // "Sending event" line behind. It also dereferences _progressBarBtn immediately,
                // on whatever thread the caller is on.
                this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Logs first, then passes a lambda that sends "up" to _progressBarBtn to MarshalAsync. The
        /// method is void, so the caller gets nothing back to observe or await.
        /// </summary>
        public void ProgressBarBtn_up()
        {
            Log.Info("Sending event ProgressBarBtn up", null);
            // The ParamEvent<String> is created inside the lambda, so every call builds its own
            // event object when the delegate runs.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
        }
        
        /// <summary>
        /// Sends the same "up" event as ProgressBarBtn_up. With marshal true it goes through
        /// Marshal instead of MarshalAsync, and with false it calls SendEvent inline without
        /// logging.
        /// </summary>
        public void ProgressBarBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressBarBtn up", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
            }
            else
            {
                this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up"));
            }
        }
        
        /// <summary>
        /// Queues "click_sound_play" for _progressBarBtn through MarshalAsync.
        /// ProgressBarBtn_click_sound_default sends the other sound event to the same state
        /// machine.
        /// </summary>
        public void ProgressBarBtn_click_sound_play()
        {
            Log.Info("Sending event ProgressBarBtn click_sound_play", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
        }
        
        /// <summary>
        /// Sends "click_sound_play" to _progressBarBtn. With marshal true it logs and goes through
        /// Marshal with this.Game, and with false it calls SendEvent directly.
        /// </summary>
        public void ProgressBarBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressBarBtn click_sound_play", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
            }
            else
            {
                this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Queues "click_sound_default" for _progressBarBtn. The event name is a plain string
        /// literal, so a spelling change here still compiles and only shows up when the state
        /// machine receives it.
        /// </summary>
        public void ProgressBarBtn_click_sound_default()
        {
            Log.Info("Sending event ProgressBarBtn click_sound_default", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
        }
        
        /// <summary>
        /// Direct or Marshal-based send of "click_sound_default" to _progressBarBtn, chosen by
        /// marshal. The log line is written only on the marshalled path.
        /// </summary>
        public void ProgressBarBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressBarBtn click_sound_default", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
            }
            else
            {
                this._progressBarBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// The BtnLeftSwitcher methods all target _btnLeftSwitcher. This one logs and queues "hide"
        /// through MarshalAsync.
        /// </summary>
        public void BtnLeftSwitcher_hide()
        {
            Log.Info("Sending event BtnLeftSwitcher hide", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide")));
        }
        
        /// <summary>
        /// Sends "hide" to _btnLeftSwitcher. Callers that pass false must already be in a context
        /// where touching the node's state machine directly is acceptable, because no marshalling
        /// takes place.
        /// </summary>
        public void BtnLeftSwitcher_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BtnLeftSwitcher hide", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide")));
            }
            else
            {
                this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("hide"));
            }
        }
        
        /// <summary>
        /// Queues the event "FullScreenBtn" for _btnLeftSwitcher. The string keeps the exact
        /// capitalisation of the method-name suffix.
        /// </summary>
        public void BtnLeftSwitcher_FullScreenBtn()
        {
            Log.Info("Sending event BtnLeftSwitcher FullScreenBtn", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("FullScreenBtn")));
        }
        
        /// <summary>
        /// Sends "FullScreenBtn" to _btnLeftSwitcher, through Marshal when marshal is true or
        /// inline when it is false.
        /// </summary>
        public void BtnLeftSwitcher_FullScreenBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BtnLeftSwitcher FullScreenBtn", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("FullScreenBtn")));
            }
            else
            {
                this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("FullScreenBtn"));
            }
        }
        
        /// <summary>
        /// Queues "InviteBtn" for _btnLeftSwitcher through MarshalAsync. The log text repeats the
        /// node prefix and event name, which makes each send traceable by name.
        /// </summary>
        public void BtnLeftSwitcher_InviteBtn()
        {
            Log.Info("Sending event BtnLeftSwitcher InviteBtn", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("InviteBtn")));
        }
        
        /// <summary>
        /// Sends "InviteBtn" to _btnLeftSwitcher. The marshalled branch logs and uses Marshal, and
        /// the direct branch sends without logging.
        /// </summary>
        public void BtnLeftSwitcher_InviteBtn_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event BtnLeftSwitcher InviteBtn", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("InviteBtn")));
            }
            else
            {
                this._btnLeftSwitcher.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("InviteBtn"));
            }
        }
        
        /// <summary>
        /// Queues "up_uwp" for _inviteModeBtn. "up_uwp" and "up" are separate string events with
        /// separate methods, so sending one never sends the other.
        /// </summary>
        public void InviteModeBtn_up_uwp()
        {
            Log.Info("Sending event InviteModeBtn up_uwp", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up_uwp")));
        }
        
        /// <summary>
        /// Sends "up_uwp" to _inviteModeBtn, marshalled with a log line when marshal is true and
        /// sent directly when it is false.
        /// </summary>
        public void InviteModeBtn_up_uwp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn up_uwp", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up_uwp")));
            }
            else
            {
                this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up_uwp"));
            }
        }
        
        /// <summary>
        /// Queues "dis_uwp" for _inviteModeBtn through MarshalAsync, after logging.
        /// </summary>
        public void InviteModeBtn_dis_uwp()
        {
            Log.Info("Sending event InviteModeBtn dis_uwp", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis_uwp")));
        }
        
        /// <summary>
        /// Sends "dis_uwp" to _inviteModeBtn. With the default argument this goes through Marshal
        /// with this.Game.
        /// </summary>
        public void InviteModeBtn_dis_uwp_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn dis_uwp", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis_uwp")));
            }
            else
            {
                this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis_uwp"));
            }
        }
        
        /// <summary>
        /// Queues the plain "dis" event for _inviteModeBtn. It is distinct from "dis_uwp", which
        /// has its own method above.
        /// </summary>
        public void InviteModeBtn_dis()
        {
            Log.Info("Sending event InviteModeBtn dis", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis")));
        }
        
        /// <summary>
        /// Sends "dis" to _inviteModeBtn. With false the field is dereferenced at once, so it must
        /// already be set when this is called.
        /// </summary>
        public void InviteModeBtn_dis_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn dis", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis")));
            }
            else
            {
                this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("dis"));
            }
        }
        
        /// <summary>
        /// Queues "up" for _inviteModeBtn through MarshalAsync, the same event name that
        /// ProgressBarBtn_up sends to a different node.
        /// </summary>
        public void InviteModeBtn_up()
        {
            Log.Info("Sending event InviteModeBtn up", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
        }
        
        /// <summary>
        /// Sends "up" to _inviteModeBtn, choosing Marshal or a direct SendEvent by the marshal
        /// flag.
        /// </summary>
        public void InviteModeBtn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn up", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up")));
            }
            else
            {
                this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up"));
            }
        }
        
        /// <summary>
        /// Queues "click_sound_play" for _inviteModeBtn after logging it.
        /// </summary>
        public void InviteModeBtn_click_sound_play()
        {
            Log.Info("Sending event InviteModeBtn click_sound_play", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
        }
        
        /// <summary>
        /// Sends "click_sound_play" to _inviteModeBtn. Only the marshal = true branch is logged.
        /// </summary>
        public void InviteModeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn click_sound_play", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
            }
            else
            {
                this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Queues "click_sound_default" for _inviteModeBtn through MarshalAsync.
        /// </summary>
        public void InviteModeBtn_click_sound_default()
        {
            Log.Info("Sending event InviteModeBtn click_sound_default", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
        }
        
        /// <summary>
        /// Sends "click_sound_default" to _inviteModeBtn through Marshal, or inline when marshal is
        /// false.
        /// </summary>
        public void InviteModeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event InviteModeBtn click_sound_default", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
            }
            else
            {
                this._inviteModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Queues "up2" for _fullScreenModeBtn. "up1" and "up2" are separate events with separate
        /// methods, and neither method sends both.
        /// </summary>
        public void FullScreenModeBtn_up2()
        {
            Log.Info("Sending event FullScreenModeBtn up2", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up2")));
        }
        
        /// <summary>
        /// Sends "up2" to _fullScreenModeBtn, marshalled and logged by default or sent directly
        /// when false is passed.
        /// </summary>
        public void FullScreenModeBtn_up2_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn up2", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up2")));
            }
            else
            {
                this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up2"));
            }
        }
        
        /// <summary>
        /// Queues "up1" for _fullScreenModeBtn through MarshalAsync after writing the log line.
        /// </summary>
        public void FullScreenModeBtn_up1()
        {
            Log.Info("Sending event FullScreenModeBtn up1", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up1")));
        }
        
        /// <summary>
        /// Sends "up1" to _fullScreenModeBtn. Passing false makes the send happen before this
        /// method returns, on the caller's thread.
        /// </summary>
        public void FullScreenModeBtn_up1_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn up1", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up1")));
            }
            else
            {
                this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("up1"));
            }
        }
        
        /// <summary>
        /// Queues "click_sound_play" for _fullScreenModeBtn.
        /// </summary>
        public void FullScreenModeBtn_click_sound_play()
        {
            Log.Info("Sending event FullScreenModeBtn click_sound_play", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
        }
        
        /// <summary>
        /// Sends "click_sound_play" to _fullScreenModeBtn through Marshal or directly, according to
        /// marshal.
        /// </summary>
        public void FullScreenModeBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn click_sound_play", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
            }
            else
            {
                this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Queues "click_sound_default" for _fullScreenModeBtn through MarshalAsync.
        /// </summary>
        public void FullScreenModeBtn_click_sound_default()
        {
            Log.Info("Sending event FullScreenModeBtn click_sound_default", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
        }
        
        /// <summary>
        /// Sends "click_sound_default" to _fullScreenModeBtn. The log line appears only when
        /// marshal is true.
        /// </summary>
        public void FullScreenModeBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event FullScreenModeBtn click_sound_default", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
            }
            else
            {
                this._fullScreenModeBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// The balanceBtn methods target _balanceBtn and keep its lowercase prefix in their names
        /// and log text. This one queues "click_sound_play".
        /// </summary>
        public void balanceBtn_click_sound_play()
        {
            Log.Info("Sending event balanceBtn click_sound_play", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._balanceBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
        }
        
        /// <summary>
        /// Sends "click_sound_play" to _balanceBtn, through Marshal with this.Game by default or
        /// directly when false.
        /// </summary>
        public void balanceBtn_click_sound_play_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event balanceBtn click_sound_play", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._balanceBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play")));
            }
            else
            {
                this._balanceBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_play"));
            }
        }
        
        /// <summary>
        /// Queues "click_sound_default" for _balanceBtn after logging.
        /// </summary>
        public void balanceBtn_click_sound_default()
        {
            Log.Info("Sending event balanceBtn click_sound_default", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._balanceBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
        }
        
        /// <summary>
        /// Sends "click_sound_default" to _balanceBtn. The direct branch skips the log line.
        /// </summary>
        public void balanceBtn_click_sound_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event balanceBtn click_sound_default", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._balanceBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default")));
            }
            else
            {
                this._balanceBtn.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("click_sound_default"));
            }
        }
        
        /// <summary>
        /// Only the first "levelStructure_" is the node prefix, so this sends
        /// "levelStructure_skill_progress" to _levelStructure. The event string itself still starts
        /// with levelStructure_.
        /// </summary>
        public void levelStructure_levelStructure_skill_progress()
        {
            Log.Info("Sending event levelStructure levelStructure_skill_progress", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._levelStructure.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("levelStructure_skill_progress")));
        }
        
        /// <summary>
        /// Sends "levelStructure_skill_progress" to _levelStructure, marshalled or direct according
        /// to the flag.
        /// </summary>
        public void levelStructure_levelStructure_skill_progress_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelStructure levelStructure_skill_progress", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._levelStructure.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("levelStructure_skill_progress")));
            }
            else
            {
                this._levelStructure.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("levelStructure_skill_progress"));
            }
        }
        
        /// <summary>
        /// Queues "levelStructure_skill" for _levelStructure. It is a different string from
        /// "levelStructure_skill_progress", not a prefix match of it.
        /// </summary>
        public void levelStructure_levelStructure_skill()
        {
            Log.Info("Sending event levelStructure levelStructure_skill", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._levelStructure.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("levelStructure_skill")));
        }
        
        /// <summary>
        /// Sends "levelStructure_skill" to _levelStructure. With the default argument it is logged
        /// and passed to Marshal.
        /// </summary>
        public void levelStructure_levelStructure_skill_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event levelStructure levelStructure_skill", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._levelStructure.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("levelStructure_skill")));
            }
            else
            {
                this._levelStructure.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("levelStructure_skill"));
            }
        }
        
        /// <summary>
        /// Queues "booster_color" for _progressColor. ProgressColor_default_color sends the other
        /// colour event to the same machine.
        /// </summary>
        public void ProgressColor_booster_color()
        {
            Log.Info("Sending event ProgressColor booster_color", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("booster_color")));
        }
        
        /// <summary>
        /// Sends "booster_color" to _progressColor through Marshal when marshal is true, or inline
        /// and unlogged when false.
        /// </summary>
        public void ProgressColor_booster_color_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressColor booster_color", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("booster_color")));
            }
            else
            {
                this._progressColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("booster_color"));
            }
        }
        
        /// <summary>
        /// Queues "default_color" for _progressColor through MarshalAsync.
        /// </summary>
        public void ProgressColor_default_color()
        {
            Log.Info("Sending event ProgressColor default_color", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default_color")));
        }
        
        /// <summary>
        /// Sends "default_color" to _progressColor, choosing the dispatch path by marshal.
        /// </summary>
        public void ProgressColor_default_color_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressColor default_color", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default_color")));
            }
            else
            {
                this._progressColor.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default_color"));
            }
        }
        
        /// <summary>
        /// Queues "anim" for _progressBarlight after logging it.
        /// </summary>
        public void ProgressBarlight_anim()
        {
            Log.Info("Sending event ProgressBarlight anim", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressBarlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("anim")));
        }
        
        /// <summary>
        /// Sends "anim" to _progressBarlight, marshalled by default or sent directly.
        /// </summary>
        public void ProgressBarlight_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressBarlight anim", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("anim")));
            }
            else
            {
                this._progressBarlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("anim"));
            }
        }
        
        /// <summary>
        /// Queues "default" for _progressBarlight. "default" is only event text here, passed as a
        /// string, not the C# keyword.
        /// </summary>
        public void ProgressBarlight_default()
        {
            Log.Info("Sending event ProgressBarlight default", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressBarlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default")));
        }
        
        /// <summary>
        /// Sends "default" to _progressBarlight. Passing false requires _progressBarlight to be set
        /// at the moment of the call.
        /// </summary>
        public void ProgressBarlight_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressBarlight default", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default")));
            }
            else
            {
                this._progressBarlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default"));
            }
        }
        
        /// <summary>
        /// Targets _progressBarBoosterlight, a different field from _progressBarlight even though
        /// both take "anim" and "default". Calling this sends nothing to _progressBarlight.
        /// </summary>
        public void ProgressBarBoosterlight_anim()
        {
            Log.Info("Sending event ProgressBarBoosterlight anim", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressBarBoosterlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("anim")));
        }
        
        /// <summary>
        /// Sends "anim" to _progressBarBoosterlight through Marshal or inline, according to
        /// marshal.
        /// </summary>
        public void ProgressBarBoosterlight_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressBarBoosterlight anim", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarBoosterlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("anim")));
            }
            else
            {
                this._progressBarBoosterlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("anim"));
            }
        }
        
        /// <summary>
        /// Queues "default" for _progressBarBoosterlight through MarshalAsync.
        /// </summary>
        public void ProgressBarBoosterlight_default()
        {
            Log.Info("Sending event ProgressBarBoosterlight default", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._progressBarBoosterlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default")));
        }
        
        /// <summary>
        /// Sends "default" to _progressBarBoosterlight. Only the marshalled branch writes the log
        /// line.
        /// </summary>
        public void ProgressBarBoosterlight_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event ProgressBarBoosterlight default", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._progressBarBoosterlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default")));
            }
            else
            {
                this._progressBarBoosterlight.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("default"));
            }
        }
        
        /// <summary>
        /// The node prefix is LevelUpInfoStates and the event keeps its own LevelUpInfo_ prefix, so
        /// this queues "LevelUpInfo_show_unlocked" for _levelUpInfoStates.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_unlocked()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_unlocked", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._levelUpInfoStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("LevelUpInfo_show_unlocked")));
        }
        
        /// <summary>
        /// Sends "LevelUpInfo_show_unlocked" to _levelUpInfoStates, marshalled and logged by
        /// default or sent directly.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_unlocked_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_unlocked", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._levelUpInfoStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("LevelUpInfo_show_unlocked")));
            }
            else
            {
                this._levelUpInfoStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("LevelUpInfo_show_unlocked"));
            }
        }
        
        /// <summary>
        /// Queues "LevelUpInfo_show_coins" for _levelUpInfoStates through MarshalAsync.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_coins()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_coins", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._levelUpInfoStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("LevelUpInfo_show_coins")));
        }
        
        /// <summary>
        /// Sends "LevelUpInfo_show_coins" to _levelUpInfoStates, choosing Marshal or a direct
        /// SendEvent by marshal.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_show_coins_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event LevelUpInfoStates LevelUpInfo_show_coins", null);
                Pulse.ContextMarshaller.Marshal(this.Game, () => this._levelUpInfoStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("LevelUpInfo_show_coins")));
            }
            else
            {
                this._levelUpInfoStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("LevelUpInfo_show_coins"));
            }
        }
        
        /// <summary>
        /// Logs, then queues "LevelUpInfo_hide_coins" for _levelUpInfoStates through MarshalAsync.
        /// Nothing is sent until the marshaller runs the lambda.
        /// </summary>
        public void LevelUpInfoStates_LevelUpInfo_hide_coins()
        {
            Log.Info("Sending event LevelUpInfoStates LevelUpInfo_hide_coins", null);
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => this._levelUpInfoStates.StateMachine.SendEvent(new Pulse.Events.ParamEvent<String>("LevelUpInfo_hide_coins")));
        }
    }
}
