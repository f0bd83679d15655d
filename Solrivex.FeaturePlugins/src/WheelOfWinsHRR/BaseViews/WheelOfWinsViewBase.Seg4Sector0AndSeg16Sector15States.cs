/*
 * Sends fixed string events to the state machines of six node fields of this partial class:
 * _seg_20_sector_16, _seg_4_sector_0, _seg_16_sector_15, and a sectroController field paired with
 * each. Every event is wrapped in a new ParamEvent<string> built from a string literal, so each
 * method always sends the same event to the same target. Most events come in two forms. The plain
 * method logs and passes a lambda to ContextMarshaller.MarshalAsync with this.Game. The _Sync
 * method's marshal flag chooses between ContextMarshaller.Marshal and a direct SendEvent call. The
 * only state read is this.Game and the target fields; no method here keeps state of its own or
 * needs another to be called first.
 */
namespace Solrivex.FeaturePlugins.WheelOfWinsHRR.BaseViews{
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    public partial class WheelOfWinsViewBase : Node{
        /// <summary>
        /// Sends valueAdd_red to _seg_20_sector_16. Because marshal defaults to true, a call with
        /// no argument takes the logged Marshal path.
        /// </summary>
        public void seg_20_sector_16_valueAdd_red_Sync(bool marshal = true){
            // With marshal true, the log line is written first and the send goes through
            // ContextMarshaller.Marshal with this.Game; with false, only the else branch runs.
            if(marshal) {
                Log.Info("Sending event seg_20_sector_16 valueAdd_red");
                // The lambda captures this, so _seg_20_sector_16 is read when the marshaller runs
                // the lambda, not at call time; if the field is reassigned in between, the new
                // node gets the event.
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
            }
            else 
            {
                // Direct path with no log line and no marshaller, so SendEvent runs on the
                // caller's thread before this method returns.
                _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Plain form of value_red for _seg_20_sector_16: it logs, then hands the send to
        /// MarshalAsync and never calls SendEvent itself.
        /// </summary>
        public void seg_20_sector_16_value_red(){
            // The log is written on the caller's side before the hand-off, so it records the
            // request rather than a delivered event.
            Log.Info("Sending event seg_20_sector_16 value_red");
            // If _seg_20_sector_16 is null, the NullReferenceException arises when the lambda
            // runs, not when this method is called.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
        }
        /// <summary>
        /// Sync form of value_red for the same node. For example, value_red_Sync(false) skips the
        /// log and sends at once, while value_red_Sync() logs and goes through Marshal.
        /// </summary>
        public void seg_20_sector_16_value_red_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_20_sector_16 value_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
            }
            else 
            {
                // Both branches repeat the literal, so an edit to one must be copied to the other,
                // or the two paths will send different events.
                _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Logs and passes valueAdd_white for _seg_20_sector_16 to MarshalAsync. Each call builds a
        /// new ParamEvent&lt;string&gt;, so repeated calls send separate event objects.
        /// </summary>
        public void seg_20_sector_16_valueAdd_white(){
            Log.Info("Sending event seg_20_sector_16 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
        }
        /// <summary>
        /// Chooses Marshal or a direct send of valueAdd_white by the marshal flag, following the
        /// same rule as the other _Sync methods here.
        /// </summary>
        public void seg_20_sector_16_valueAdd_white_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_20_sector_16 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
            }
            else 
            {
                _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Logs and hands value_black for _seg_20_sector_16 to MarshalAsync, with this.Game as the
        /// context argument.
        /// </summary>
        public void seg_20_sector_16_value_black(){
            Log.Info("Sending event seg_20_sector_16 value_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
        }
        /// <summary>
        /// The marshal flag decides how value_black reaches _seg_20_sector_16; only the true branch
        /// writes a log line.
        /// </summary>
        public void seg_20_sector_16_value_black_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_20_sector_16 value_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
            }
            else 
            {
                _seg_20_sector_16.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Targets the paired _seg_20_sector_16sectroController field rather than the sector node,
        /// sending sectroController_increase_prize via MarshalAsync.
        /// </summary>
        public void seg_20_sector_16sectroController_sectroController_increase_prize(){
            // The log text joins the field name and the event name with a space, the pattern every
            // log line in these methods follows.
            Log.Info("Sending event seg_20_sector_16sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Sync form of sectroController_increase_prize for _seg_20_sector_16sectroController;
        /// passing false sends directly without logging.
        /// </summary>
        public void seg_20_sector_16sectroController_sectroController_increase_prize_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_20_sector_16sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
            }
            else 
            {
                _seg_20_sector_16sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Sends sectroController_default to the same controller field through MarshalAsync after
        /// logging.
        /// </summary>
        public void seg_20_sector_16sectroController_sectroController_default(){
            Log.Info("Sending event seg_20_sector_16sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Flag-chosen form of sectroController_default: the default true goes through Marshal, and
        /// false calls SendEvent on the caller's thread.
        /// </summary>
        public void seg_20_sector_16sectroController_sectroController_default_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_20_sector_16sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_20_sector_16sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
            }
            else 
            {
                _seg_20_sector_16sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// First of the _seg_4_sector_0 methods: logs and hands sector_red to MarshalAsync.
        /// </summary>
        public void seg_4_sector_0_sector_red(){
            Log.Info("Sending event seg_4_sector_0 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Sync form of sector_red for _seg_4_sector_0; the event string is repeated in all three
        /// send lines below, so keep them matching.
        /// </summary>
        public void seg_4_sector_0_sector_red_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 sector_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
            }
            else 
            {
                // No marshalling here, so the state machine reacts within this call on whatever
                // thread made it.
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Logs and hands sector_yellow for _seg_4_sector_0 to MarshalAsync, then returns.
        /// </summary>
        public void seg_4_sector_0_sector_yellow(){
            Log.Info("Sending event seg_4_sector_0 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
        }
        /// <summary>
        /// The marshal flag chooses between Marshal with this.Game and an unlogged direct SendEvent
        /// of sector_yellow.
        /// </summary>
        public void seg_4_sector_0_sector_yellow_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Hands sector_white for _seg_4_sector_0 to MarshalAsync after the log line.
        /// </summary>
        public void seg_4_sector_0_sector_white(){
            Log.Info("Sending event seg_4_sector_0 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
        }
        /// <summary>
        /// Sync form of sector_white. It returns nothing, so a caller cannot tell from this method
        /// whether the state machine acted on the event.
        /// </summary>
        public void seg_4_sector_0_sector_white_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Logs and hands sector_black for _seg_4_sector_0 to MarshalAsync.
        /// </summary>
        public void seg_4_sector_0_sector_black(){
            Log.Info("Sending event seg_4_sector_0 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
        }
        /// <summary>
        /// Sync form of sector_black for _seg_4_sector_0, with the same flag rule as the other
        /// _Sync methods.
        /// </summary>
        public void seg_4_sector_0_sector_black_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 sector_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Sends valueAdd_black to _seg_4_sector_0 through MarshalAsync; the sector_ colour events
        /// above and these value events all go to the one StateMachine of that field.
        /// </summary>
        public void seg_4_sector_0_valueAdd_black(){
            Log.Info("Sending event seg_4_sector_0 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
        }
        /// <summary>
        /// Flag-chosen send of valueAdd_black; with marshal false, no log line is written.
        /// </summary>
        public void seg_4_sector_0_valueAdd_black_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Logs and hands value_white for _seg_4_sector_0 to MarshalAsync.
        /// </summary>
        public void seg_4_sector_0_value_white(){
            Log.Info("Sending event seg_4_sector_0 value_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
        }
        /// <summary>
        /// Sync form of value_white. this.Game is used only on the true branch, since the direct
        /// branch never touches the marshaller.
        /// </summary>
        public void seg_4_sector_0_value_white_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 value_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Hands valueAdd_yellow for _seg_4_sector_0 to MarshalAsync after logging it.
        /// </summary>
        public void seg_4_sector_0_valueAdd_yellow(){
            Log.Info("Sending event seg_4_sector_0 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
        }
        /// <summary>
        /// The marshal flag, true by default, picks the path for valueAdd_yellow.
        /// </summary>
        public void seg_4_sector_0_valueAdd_yellow_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Logs and hands value_yellow for _seg_4_sector_0 to MarshalAsync.
        /// </summary>
        public void seg_4_sector_0_value_yellow(){
            Log.Info("Sending event seg_4_sector_0 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
        }
        /// <summary>
        /// Sync form of value_yellow for _seg_4_sector_0; false sends on the caller's thread with
        /// no log.
        /// </summary>
        public void seg_4_sector_0_value_yellow_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 value_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Logs and hands valueAdd_red for _seg_4_sector_0 to MarshalAsync.
        /// </summary>
        public void seg_4_sector_0_valueAdd_red(){
            Log.Info("Sending event seg_4_sector_0 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
        }
        /// <summary>
        /// Sync form of valueAdd_red. The direct branch sends immediately and skips the log written
        /// by the marshalled branch.
        /// </summary>
        public void seg_4_sector_0_valueAdd_red_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Logs and hands value_red for _seg_4_sector_0 to MarshalAsync.
        /// </summary>
        public void seg_4_sector_0_value_red(){
            Log.Info("Sending event seg_4_sector_0 value_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
        }
        /// <summary>
        /// Sync form of value_red for _seg_4_sector_0, with the same flag rule as the rest.
        /// </summary>
        public void seg_4_sector_0_value_red_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 value_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Hands valueAdd_white for _seg_4_sector_0 to MarshalAsync after the log line.
        /// </summary>
        public void seg_4_sector_0_valueAdd_white(){
            Log.Info("Sending event seg_4_sector_0 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
        }
        /// <summary>
        /// The marshal flag selects Marshal or a direct SendEvent for valueAdd_white.
        /// </summary>
        public void seg_4_sector_0_valueAdd_white_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Logs and hands value_black for _seg_4_sector_0 to MarshalAsync.
        /// </summary>
        public void seg_4_sector_0_value_black(){
            Log.Info("Sending event seg_4_sector_0 value_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
        }
        /// <summary>
        /// Sync form of value_black for _seg_4_sector_0. For example, value_black_Sync(false) sends
        /// at once and logs nothing.
        /// </summary>
        public void seg_4_sector_0_value_black_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0 value_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
            }
            else 
            {
                _seg_4_sector_0.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Switches to the _seg_4_sector_0sectroController field and hands
        /// sectroController_increase_prize to MarshalAsync after logging.
        /// </summary>
        public void seg_4_sector_0sectroController_sectroController_increase_prize(){
            Log.Info("Sending event seg_4_sector_0sectroController sectroController_increase_prize");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
        }
        /// <summary>
        /// Sync form of sectroController_increase_prize for that controller; the default marshal
        /// true uses Marshal.
        /// </summary>
        public void seg_4_sector_0sectroController_sectroController_increase_prize_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0sectroController sectroController_increase_prize");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
            }
            else 
            {
                _seg_4_sector_0sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize"));
            }
        }
        /// <summary>
        /// Logs and hands sectroController_default for _seg_4_sector_0sectroController to
        /// MarshalAsync.
        /// </summary>
        public void seg_4_sector_0sectroController_sectroController_default(){
            Log.Info("Sending event seg_4_sector_0sectroController sectroController_default");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_4_sector_0sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
        }
        /// <summary>
        /// Flag-chosen form of sectroController_default for the _seg_4_sector_0 controller.
        /// </summary>
        public void seg_4_sector_0sectroController_sectroController_default_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_4_sector_0sectroController sectroController_default");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_4_sector_0sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default")));
            }
            else 
            {
                _seg_4_sector_0sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_default"));
            }
        }
        /// <summary>
        /// Starts the _seg_16_sector_15 group, which sends the same event names as _seg_4_sector_0
        /// but to a different field; this one hands sector_red to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_sector_red(){
            Log.Info("Sending event seg_16_sector_15 sector_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
        }
        /// <summary>
        /// Sync form of sector_red for _seg_16_sector_15; both branches must keep the same literal.
        /// </summary>
        public void seg_16_sector_15_sector_red_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 sector_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_red"));
            }
        }
        /// <summary>
        /// Logs and hands sector_yellow for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_sector_yellow(){
            Log.Info("Sending event seg_16_sector_15 sector_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
        }
        /// <summary>
        /// The marshal flag selects the path for sector_yellow on _seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15_sector_yellow_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 sector_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_yellow"));
            }
        }
        /// <summary>
        /// Hands sector_white for _seg_16_sector_15 to MarshalAsync after logging.
        /// </summary>
        public void seg_16_sector_15_sector_white(){
            Log.Info("Sending event seg_16_sector_15 sector_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
        }
        /// <summary>
        /// Sync form of sector_white; false gives an unlogged direct send.
        /// </summary>
        public void seg_16_sector_15_sector_white_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 sector_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_white"));
            }
        }
        /// <summary>
        /// Logs and hands sector_black for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_sector_black(){
            Log.Info("Sending event seg_16_sector_15 sector_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
        }
        /// <summary>
        /// Sync form of sector_black for _seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15_sector_black_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 sector_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sector_black"));
            }
        }
        /// <summary>
        /// Logs and hands valueAdd_black for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_valueAdd_black(){
            Log.Info("Sending event seg_16_sector_15 valueAdd_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
        }
        /// <summary>
        /// Flag-chosen send of valueAdd_black; true logs and uses Marshal, false sends directly.
        /// </summary>
        public void seg_16_sector_15_valueAdd_black_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 valueAdd_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_black"));
            }
        }
        /// <summary>
        /// Logs and hands value_white for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_value_white(){
            Log.Info("Sending event seg_16_sector_15 value_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
        }
        /// <summary>
        /// Sync form of value_white for _seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15_value_white_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 value_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_white"));
            }
        }
        /// <summary>
        /// Hands valueAdd_yellow for _seg_16_sector_15 to MarshalAsync after the log line.
        /// </summary>
        public void seg_16_sector_15_valueAdd_yellow(){
            Log.Info("Sending event seg_16_sector_15 valueAdd_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
        }
        /// <summary>
        /// The marshal flag picks Marshal or a direct SendEvent for valueAdd_yellow.
        /// </summary>
        public void seg_16_sector_15_valueAdd_yellow_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 valueAdd_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_yellow"));
            }
        }
        /// <summary>
        /// Logs and hands value_yellow for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_value_yellow(){
            Log.Info("Sending event seg_16_sector_15 value_yellow");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
        }
        /// <summary>
        /// Sync form of value_yellow for _seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15_value_yellow_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 value_yellow");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_yellow"));
            }
        }
        /// <summary>
        /// Logs and hands valueAdd_red for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_valueAdd_red(){
            Log.Info("Sending event seg_16_sector_15 valueAdd_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
        }
        /// <summary>
        /// Sync form of valueAdd_red for _seg_16_sector_15; false sends on the caller's thread.
        /// </summary>
        public void seg_16_sector_15_valueAdd_red_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 valueAdd_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_red"));
            }
        }
        /// <summary>
        /// Logs and hands value_red for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_value_red(){
            Log.Info("Sending event seg_16_sector_15 value_red");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
        }
        /// <summary>
        /// Sync form of value_red for _seg_16_sector_15, with the same flag rule.
        /// </summary>
        public void seg_16_sector_15_value_red_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 value_red");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_red"));
            }
        }
        /// <summary>
        /// Hands valueAdd_white for _seg_16_sector_15 to MarshalAsync after logging.
        /// </summary>
        public void seg_16_sector_15_valueAdd_white(){
            Log.Info("Sending event seg_16_sector_15 valueAdd_white");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
        }
        /// <summary>
        /// The marshal flag chooses the path for valueAdd_white; only true writes a log line.
        /// </summary>
        public void seg_16_sector_15_valueAdd_white_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 valueAdd_white");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("valueAdd_white"));
            }
        }
        /// <summary>
        /// Logs and hands value_black for _seg_16_sector_15 to MarshalAsync.
        /// </summary>
        public void seg_16_sector_15_value_black(){
            Log.Info("Sending event seg_16_sector_15 value_black");
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
        }
        /// <summary>
        /// Sync form of value_black for _seg_16_sector_15.
        /// </summary>
        public void seg_16_sector_15_value_black_Sync(bool marshal = true){
            if(marshal) {
                Log.Info("Sending event seg_16_sector_15 value_black");
                Pulse.ContextMarshaller.Marshal(this.Game, () => _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black")));
            }
            else 
            {
                _seg_16_sector_15.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("value_black"));
            }
        }
        /// <summary>
        /// Hands sectroController_increase_prize for the _seg_16_sector_15sectroController field to
        /// MarshalAsync after logging.
        /// </summary>
        public void seg_16_sector_15sectroController_sectroController_increase_prize(){
            Log.Info("Sending event seg_16_sector_15sectroController sectroController_increase_prize");
            // The field is read when the lambda runs, so a null controller at that moment fails
            // inside the marshalled call rather than here.
            Pulse.ContextMarshaller.MarshalAsync(this.Game, () => _seg_16_sector_15sectroController.StateMachine.SendEvent(new Pulse.Events.ParamEvent<string>("sectroController_increase_prize")));
        }
    }
}
