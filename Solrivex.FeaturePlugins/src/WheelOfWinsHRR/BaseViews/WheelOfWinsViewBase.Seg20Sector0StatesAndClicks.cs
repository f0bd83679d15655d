/*
 * Forwards named string events to the state machines of two child nodes, _seg_20_sector_0 and
 * _seg_20_sector_0sectroController, and passes clicks from six buttons on to whoever subscribes to
 * the matching events. Each state-machine event has a method without a flag that logs and hands
 * the send to ContextMarshaller.MarshalAsync with Game. Each also has a _Sync twin that by default
 * logs and goes through ContextMarshaller.Marshal instead. Passing marshal false to a _Sync method
 * skips both the log line and the marshaller, and sends on the caller's own thread. Dispose
 * detaches the click methods from each non-null button before the base Node is disposed.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews
{
	using System;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    
    
    public partial class WheelOfWinsViewBase : Node
    {
        
        /// <summary>
        /// Static, so every instance shares one logger named WheelOfWinsViewBase. Each marshalled
        /// send and each click writes an Info line through it, and Dispose writes a Trace line.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("WheelOfWinsViewBase");
        
        /// <summary>
        /// Sends sector_white to _seg_20_sector_0. The marshal flag chooses between routing through
        /// ContextMarshaller.Marshal with Game and a direct call, and every other _Sync method here
        /// has the same shape with its own event name.
        /// </summary>
        public void seg_20_sector_0_sector_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                // Logged only on the marshalled path, so a direct send with marshal false leaves
                // no Info line.
                Log.Info("Sending event seg_20_sector_0 sector_white");
                // The lambda reads this._seg_20_sector_0 when it runs, not when it is handed to
                // the marshaller, so it sends to whatever node the field holds at that moment.
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white")));
                // Returning here stops the direct call below from sending the same event a second
                // time.
                return;
            }
            // Direct path with no marshaller and no log, so the send runs on the calling thread.
            // For example, seg_20_sector_0_sector_white_Sync(false) goes straight to the state
            // machine.
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_white"));
        }
        
        /// <summary>
        /// This form uses MarshalAsync where the _Sync twin uses Marshal, and it has no flag to
        /// bypass the marshaller.
        /// </summary>
        public void seg_20_sector_0_sector_black()
        {
            Log.Info("Sending event seg_20_sector_0 sector_black");
            // The string wrapped in ParamEvent is the only thing telling the state machine which
            // event arrived, and it matches the name written in the log line above.
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
        }
        
        /// <summary>
        /// With marshal true this uses Marshal, where the method above uses MarshalAsync; with
        /// false it sends sector_black directly.
        /// </summary>
        public void seg_20_sector_0_sector_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 sector_black");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("sector_black"));
        }
        
        /// <summary>
        /// From here the valueAdd_ and value_ events come in pairs for black, white, yellow and
        /// red, each a separate literal string sent to the same _seg_20_sector_0 node.
        /// </summary>
        public void seg_20_sector_0_valueAdd_black()
        {
            Log.Info("Sending event seg_20_sector_0 valueAdd_black");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
        }
        
        public void seg_20_sector_0_valueAdd_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 valueAdd_black");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_black"));
        }
        
        /// <summary>
        /// Sends value_white to _seg_20_sector_0 through MarshalAsync; it is not tied to
        /// valueAdd_white in this code, so the two are sent independently.
        /// </summary>
        public void seg_20_sector_0_value_white()
        {
            Log.Info("Sending event seg_20_sector_0 value_white");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
        }
        
        public void seg_20_sector_0_value_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 value_white");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_white"));
        }
        
        /// <summary>
        /// The yellow pair works the same way as the black and white pairs above.
        /// </summary>
        public void seg_20_sector_0_valueAdd_yellow()
        {
            Log.Info("Sending event seg_20_sector_0 valueAdd_yellow");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
        }
        
        public void seg_20_sector_0_valueAdd_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 valueAdd_yellow");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_yellow"));
        }
        
        /// <summary>
        /// Sends value_yellow through MarshalAsync, with the same Game context as every other send
        /// here.
        /// </summary>
        public void seg_20_sector_0_value_yellow()
        {
            Log.Info("Sending event seg_20_sector_0 value_yellow");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
        }
        
        public void seg_20_sector_0_value_yellow_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 value_yellow");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_yellow"));
        }
        
        /// <summary>
        /// Each event name appears once in its async method and three times in its _Sync twin, log
        /// text included, so renaming an event means changing all four literals.
        /// </summary>
        public void seg_20_sector_0_valueAdd_red()
        {
            Log.Info("Sending event seg_20_sector_0 valueAdd_red");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
        }
        
        public void seg_20_sector_0_valueAdd_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 valueAdd_red");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_red"));
        }
        
        /// <summary>
        /// Sends value_red through MarshalAsync to _seg_20_sector_0.
        /// </summary>
        public void seg_20_sector_0_value_red()
        {
            Log.Info("Sending event seg_20_sector_0 value_red");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
        }
        
        public void seg_20_sector_0_value_red_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 value_red");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_red"));
        }
        
        /// <summary>
        /// valueAdd_white comes after the red pair here, but nothing in this code orders the sends;
        /// callers decide the sequence.
        /// </summary>
        public void seg_20_sector_0_valueAdd_white()
        {
            Log.Info("Sending event seg_20_sector_0 valueAdd_white");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
        }
        
        public void seg_20_sector_0_valueAdd_white_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 valueAdd_white");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("valueAdd_white"));
        }
        
        /// <summary>
        /// value_black closes the color events for _seg_20_sector_0.
        /// </summary>
        public void seg_20_sector_0_value_black()
        {
            Log.Info("Sending event seg_20_sector_0 value_black");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
        }
        
        public void seg_20_sector_0_value_black_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0 value_black");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black")));
                return;
            }
            this._seg_20_sector_0.StateMachine.SendEvent(new ParamEvent<string>("value_black"));
        }
        
        /// <summary>
        /// Targets a different node, _seg_20_sector_0sectroController. The sectroController_ prefix
        /// is part of the literal event name itself; the code does not add it.
        /// </summary>
        public void seg_20_sector_0sectroController_sectroController_increase_prize()
        {
            Log.Info("Sending event seg_20_sector_0sectroController sectroController_increase_prize");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
        }
        
        /// <summary>
        /// Same marshal switch as the sector methods, aimed at the controller node's state machine.
        /// </summary>
        public void seg_20_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0sectroController sectroController_increase_prize");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize")));
                return;
            }
            this._seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_increase_prize"));
        }
        
        /// <summary>
        /// Sends sectroController_default to the controller node through MarshalAsync.
        /// </summary>
        public void seg_20_sector_0sectroController_sectroController_default()
        {
            Log.Info("Sending event seg_20_sector_0sectroController sectroController_default");
            ContextMarshaller.MarshalAsync(Game, () => this._seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
        }
        
        /// <summary>
        /// With marshal false, sectroController_default reaches the controller's state machine
        /// directly, with no log line.
        /// </summary>
        public void seg_20_sector_0sectroController_sectroController_default_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event seg_20_sector_0sectroController sectroController_default");
                ContextMarshaller.Marshal(Game, () => this._seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default")));
                return;
            }
            this._seg_20_sector_0sectroController.StateMachine.SendEvent(new ParamEvent<string>("sectroController_default"));
        }
        
        /// <summary>
        /// Logs, then raises infoPaidBtnClicked. Because it is protected virtual, a derived view
        /// can override it and must call this base method if subscribers are still to be notified.
        /// </summary>
        protected virtual void OninfoPaidBtnClicked()
        {
            Log.Info("infoPaidBtnClicked");
            // The delegate is copied to a local before the null check, so a subscriber removed
            // between the check and the call cannot leave a null to invoke.
            Action handler = infoPaidBtnClicked;
            // With no subscribers, the click is logged and otherwise ignored.
            if ((handler != null))
            {
                handler();
            }
        }
        
        /// <summary>
        /// Same log, copy and invoke steps, raising closePaidBtnClicked.
        /// </summary>
        protected virtual void OnclosePaidBtnClicked()
        {
            Log.Info("closePaidBtnClicked");
            Action handler = closePaidBtnClicked;
            if ((handler != null))
            {
                handler();
            }
        }
        
        /// <summary>
        /// Raises infoBtnClicked in the same way; it is a separate event from infoPaidBtnClicked.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");
            Action handler = infoBtnClicked;
            if ((handler != null))
            {
                handler();
            }
        }
        
        /// <summary>
        /// Raises closeBtnClicked, separate from closePaidBtnClicked.
        /// </summary>
        protected virtual void OncloseBtnClicked()
        {
            Log.Info("closeBtnClicked");
            Action handler = closeBtnClicked;
            if ((handler != null))
            {
                handler();
            }
        }
        
        /// <summary>
        /// Raises spinBtnClicked after logging; with no subscriber a spin click does nothing beyond
        /// the log.
        /// </summary>
        protected virtual void OnspinBtnClicked()
        {
            Log.Info("spinBtnClicked");
            Action handler = spinBtnClicked;
            if ((handler != null))
            {
                handler();
            }
        }
        
        /// <summary>
        /// Raises returnBtnClicked in the same way as the other five click methods.
        /// </summary>
        protected virtual void OnreturnBtnClicked()
        {
            Log.Info("returnBtnClicked");
            Action handler = returnBtnClicked;
            if ((handler != null))
            {
                handler();
            }
        }
        
        /// <summary>
        /// Detaches each click method from its button's Clicked event, so those buttons no longer
        /// call into this view, then lets Node dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // A button field that holds null is skipped rather than dereferenced, and each of the
            // six buttons is checked on its own.
            if ((this._infoPaidBtn != null))
            {
                this._infoPaidBtn.Clicked -= OninfoPaidBtnClicked;
            }
            if ((this._closePaidBtn != null))
            {
                this._closePaidBtn.Clicked -= OnclosePaidBtnClicked;
            }
            if ((this._infoBtn != null))
            {
                this._infoBtn.Clicked -= OninfoBtnClicked;
            }
            if ((this._closeBtn != null))
            {
                this._closeBtn.Clicked -= OncloseBtnClicked;
            }
            if ((this._spinBtn != null))
            {
                this._spinBtn.Clicked -= OnspinBtnClicked;
            }
            if ((this._returnBtn != null))
            {
                this._returnBtn.Clicked -= OnreturnBtnClicked;
            }
            // Base disposal comes last, after every handler is detached. The disposing flag is
            // passed on unchanged and not checked here, so the detaching runs for either value.
            base.Dispose(disposing);
        }
    }
}
