/*
 * Drives the album view's pack controls in two directions. Outward, the send methods push named
 * string events into the state machines of the pack_0 and pack_1 buttons and of their indicators.
 * Inward, the protected On...Clicked methods log a button click and re-raise it through the view's
 * matching event. Each event name has a pair of methods: the plain one logs and hands the send to
 * Game.MarshalAsync without waiting, and the _Sync one goes through Game.Marshal or, with marshal
 * set to false, calls SendEvent straight away on the caller's thread. Dispose detaches every click
 * raiser from its button before base cleanup runs.
 */
namespace Solrivex.FeaturePlugins.AlbumHlV6.BaseViews
{
    using MetroLog;
    using Pulse;
    using Pulse.Scene;
    using Pulse.Events;

    public partial class AlbumHlViewBase : Node
    {
        /// <summary>
        /// One static logger serves every instance under this fixed name, so log lines from two
        /// open views carry the same source and cannot be told apart by it.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("AlbumHlViewBase");

        /// <summary>
        /// Fire-and-forget send: it logs, then passes a lambda to Game.MarshalAsync and drops
        /// whatever that call returns, so the caller does not wait for the state machine to take
        /// the event. The lambda reads _pack_1_btn when it runs, not when it is queued, so the
        /// field must still be set at that later time.
        /// </summary>
        public void pack_1_btn_hide_pack()
        {
            Log.Info("Sending event pack_1_btn hide_pack");
            this.Game.MarshalAsync(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")));
        }

        /// <summary>
        /// Blocking twin of pack_1_btn_hide_pack, chosen by the flag. A plain call uses the default
        /// true and goes through Game.Marshal. For example, pack_1_btn_hide_pack_Sync(false) sends
        /// hide_pack at once and writes nothing to the log.
        /// </summary>
        public void pack_1_btn_hide_pack_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_1_btn hide_pack");
                this.Game.Marshal(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")));
                // Returning here keeps the marshalled event from being sent a second time by the
                // direct call below.
                return;
            }

            // Only reached with marshal false. No log line is written on this path, so the log
            // shows only the marshalled sends.
            this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack"));
        }

        /// <summary>
        /// Each call builds a fresh ParamEvent that carries only the event name. The name is a bare
        /// string literal, so the compiler cannot catch a misspelling.
        /// </summary>
        public void pack_1_btn_show_pack()
        {
            Log.Info("Sending event pack_1_btn show_pack");
            this.Game.MarshalAsync(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")));
        }

        /// <summary>
        /// Same shape as the hide_pack pair. The state machine receives the same event whichever
        /// branch is taken; only the route and the logging differ.
        /// </summary>
        public void pack_1_btn_show_pack_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_1_btn show_pack");
                this.Game.Marshal(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")));
                return;
            }

            this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack"));
        }

        /// <summary>
        /// Queues shake for pack_1's button without waiting. Two calls in a row queue two separate
        /// events, and nothing here merges or drops repeats.
        /// </summary>
        public void pack_1_btn_shake()
        {
            Log.Info("Sending event pack_1_btn shake");
            this.Game.MarshalAsync(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
        }

        /// <summary>
        /// With marshal true the method hands the lambda to Game.Marshal and returns after that
        /// call. With false the event is sent before this method returns.
        /// </summary>
        public void pack_1_btn_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_1_btn shake");
                this.Game.Marshal(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
                return;
            }

            this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
        }

        /// <summary>
        /// Queues jump through the same MarshalAsync route as the other plain senders, logging
        /// before the lambda is handed over.
        /// </summary>
        public void pack_1_btn_jump()
        {
            Log.Info("Sending event pack_1_btn jump");
            this.Game.MarshalAsync(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")));
        }

        /// <summary>
        /// With marshal false, jump reaches the state machine directly and unlogged. This is the
        /// only branch whose SendEvent runs inside this method's own frame.
        /// </summary>
        public void pack_1_btn_jump_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_1_btn jump");
                this.Game.Marshal(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")));
                return;
            }

            this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("jump"));
        }

        /// <summary>
        /// Queues up for pack_1's button. The method itself never touches the state machine, so an
        /// error in SendEvent surfaces wherever MarshalAsync runs the lambda, not in this caller.
        /// </summary>
        public void pack_1_btn_up()
        {
            Log.Info("Sending event pack_1_btn up");
            this.Game.MarshalAsync(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Blocking or direct delivery of up, selected by marshal, following the same rules as the
        /// other _Sync methods.
        /// </summary>
        public void pack_1_btn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_1_btn up");
                this.Game.Marshal(() => this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }

            this._pack_1_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Targets _pack_1_btnindicator, a separate state machine from _pack_1_btn. Showing the
        /// indicator therefore sends nothing to the button, and button events leave the indicator
        /// alone.
        /// </summary>
        public void pack_1_btnindicator_indicator_show()
        {
            Log.Info("Sending event pack_1_btnindicator indicator_show");
            this.Game.MarshalAsync(() => this._pack_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }

        /// <summary>
        /// Indicator counterpart of the _Sync pattern. A false flag skips both the log and Game for
        /// this send.
        /// </summary>
        public void pack_1_btnindicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_1_btnindicator indicator_show");
                this.Game.Marshal(() => this._pack_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
                return;
            }

            this._pack_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
        }

        /// <summary>
        /// Queues indicator_hide for pack_1's indicator. Pairing it with indicator_show is up to
        /// the caller, since no state is tracked here.
        /// </summary>
        public void pack_1_btnindicator_indicator_hide()
        {
            Log.Info("Sending event pack_1_btnindicator indicator_hide");
            this.Game.MarshalAsync(() => this._pack_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        /// <summary>
        /// Marshalled or direct hide of pack_1's indicator, depending on the flag.
        /// </summary>
        public void pack_1_btnindicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_1_btnindicator indicator_hide");
                this.Game.Marshal(() => this._pack_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
                return;
            }

            this._pack_1_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
        }

        /// <summary>
        /// The pack_0 methods mirror the pack_1 set one for one, differing only in the fields they
        /// read and in the log text. A change made to one set is not picked up by the other.
        /// </summary>
        public void pack_0_btn_hide_pack()
        {
            Log.Info("Sending event pack_0_btn hide_pack");
            this.Game.MarshalAsync(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")));
        }

        /// <summary>
        /// With the flag left true, pack_0_btn_hide_pack_Sync() waits on Game.Marshal. Passing
        /// false sends directly and unlogged.
        /// </summary>
        public void pack_0_btn_hide_pack_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_0_btn hide_pack");
                this.Game.Marshal(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack")));
                return;
            }

            this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("hide_pack"));
        }

        /// <summary>
        /// Queues show_pack for pack_0's button. It reads _pack_0_btn inside the lambda, so the
        /// field's value at run time decides the target.
        /// </summary>
        public void pack_0_btn_show_pack()
        {
            Log.Info("Sending event pack_0_btn show_pack");
            this.Game.MarshalAsync(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")));
        }

        /// <summary>
        /// Same branch rules as the other _Sync senders, applied to _pack_0_btn.
        /// </summary>
        public void pack_0_btn_show_pack_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_0_btn show_pack");
                this.Game.Marshal(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack")));
                return;
            }

            this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("show_pack"));
        }

        /// <summary>
        /// Queues shake for pack_0 without waiting for it to be delivered.
        /// </summary>
        public void pack_0_btn_shake()
        {
            Log.Info("Sending event pack_0_btn shake");
            this.Game.MarshalAsync(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
        }

        /// <summary>
        /// The early return in the marshalled branch keeps shake from being sent twice.
        /// </summary>
        public void pack_0_btn_shake_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_0_btn shake");
                this.Game.Marshal(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("shake")));
                return;
            }

            this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("shake"));
        }

        /// <summary>
        /// Queues jump for pack_0. The log line is written before queuing, so it appears even if
        /// the lambda later fails.
        /// </summary>
        public void pack_0_btn_jump()
        {
            Log.Info("Sending event pack_0_btn jump");
            this.Game.MarshalAsync(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")));
        }

        /// <summary>
        /// A false flag delivers jump before returning, with no log entry.
        /// </summary>
        public void pack_0_btn_jump_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_0_btn jump");
                this.Game.Marshal(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("jump")));
                return;
            }

            this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("jump"));
        }

        /// <summary>
        /// Queues up for pack_0's button through MarshalAsync.
        /// </summary>
        public void pack_0_btn_up()
        {
            Log.Info("Sending event pack_0_btn up");
            this.Game.MarshalAsync(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
        }

        /// <summary>
        /// Marshalled or direct up for pack_0, as chosen by the flag.
        /// </summary>
        public void pack_0_btn_up_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_0_btn up");
                this.Game.Marshal(() => this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("up")));
                return;
            }

            this._pack_0_btn.StateMachine.SendEvent(new ParamEvent<string>("up"));
        }

        /// <summary>
        /// Targets pack_0's indicator state machine, independent of _pack_0_btn.
        /// </summary>
        public void pack_0_btnindicator_indicator_show()
        {
            Log.Info("Sending event pack_0_btnindicator indicator_show");
            this.Game.MarshalAsync(() => this._pack_0_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
        }

        /// <summary>
        /// Indicator show for pack_0, either via Game.Marshal or sent directly when marshal is
        /// false.
        /// </summary>
        public void pack_0_btnindicator_indicator_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_0_btnindicator indicator_show");
                this.Game.Marshal(() => this._pack_0_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show")));
                return;
            }

            this._pack_0_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_show"));
        }

        /// <summary>
        /// Queues indicator_hide for pack_0's indicator. Repeated calls each queue their own event.
        /// </summary>
        public void pack_0_btnindicator_indicator_hide()
        {
            Log.Info("Sending event pack_0_btnindicator indicator_hide");
            this.Game.MarshalAsync(() => this._pack_0_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
        }

        /// <summary>
        /// Last sender pair. As with all the others, marshal false bypasses both logging and Game.
        /// </summary>
        public void pack_0_btnindicator_indicator_hide_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event pack_0_btnindicator indicator_hide");
                this.Game.Marshal(() => this._pack_0_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide")));
                return;
            }

            this._pack_0_btnindicator.StateMachine.SendEvent(new ParamEvent<string>("indicator_hide"));
        }

        // <summary>
        // This event is raised when the _nextBtn button is clicked
        // </summary>
        protected virtual void OnnextBtnClicked()
        {
            // Runs as the _nextBtn Clicked handler, the one Dispose removes, and logs before
            // checking for listeners. A click is therefore recorded even when nothing is
            // subscribed.
            Log.Info("nextBtnClicked");
            // With no subscribers the event field is null, and the click ends after the log line.
            if (this.nextBtnClicked != null)
            {
                this.nextBtnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _popupFakeBtn button is clicked
        // </summary>
        protected virtual void OnpopupFakeBtnClicked()
        {
            // An override that does not call this base method loses both the log line and the
            // event raise for this button.
            Log.Info("popupFakeBtnClicked");
            if (this.popupFakeBtnClicked != null)
            {
                this.popupFakeBtnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_11 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_11Clicked()
        {
            // The twelve album button raisers all follow the same pattern: log the click name,
            // then invoke the matching event if it has handlers.
            Log.Info("albumBtn_11Clicked");
            if (this.albumBtn_11Clicked != null)
            {
                this.albumBtn_11Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_10 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_10Clicked()
        {
            // Handlers run synchronously inside this call, in subscription order, so a slow
            // handler delays the button's own Clicked dispatch.
            Log.Info("albumBtn_10Clicked");
            if (this.albumBtn_10Clicked != null)
            {
                this.albumBtn_10Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_9 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_9Clicked()
        {
            // Takes no arguments, so subscribers learn which album slot was pressed only from the
            // event they subscribed to.
            Log.Info("albumBtn_9Clicked");
            if (this.albumBtn_9Clicked != null)
            {
                this.albumBtn_9Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_8 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_8Clicked()
        {
            // The raiser for each slot is separate, so slot numbers map to events by name only.
            Log.Info("albumBtn_8Clicked");
            if (this.albumBtn_8Clicked != null)
            {
                this.albumBtn_8Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_7 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_7Clicked()
        {
            // Logs album button 7, then forwards the click if anyone listens.
            Log.Info("albumBtn_7Clicked");
            if (this.albumBtn_7Clicked != null)
            {
                this.albumBtn_7Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_6 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_6Clicked()
        {
            // Logs album button 6, then forwards the click if anyone listens.
            Log.Info("albumBtn_6Clicked");
            if (this.albumBtn_6Clicked != null)
            {
                this.albumBtn_6Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_5 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_5Clicked()
        {
            // Logs album button 5, then forwards the click if anyone listens.
            Log.Info("albumBtn_5Clicked");
            if (this.albumBtn_5Clicked != null)
            {
                this.albumBtn_5Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_4 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_4Clicked()
        {
            // Logs album button 4, then forwards the click if anyone listens.
            Log.Info("albumBtn_4Clicked");
            if (this.albumBtn_4Clicked != null)
            {
                this.albumBtn_4Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_3 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_3Clicked()
        {
            // Logs album button 3, then forwards the click if anyone listens.
            Log.Info("albumBtn_3Clicked");
            if (this.albumBtn_3Clicked != null)
            {
                this.albumBtn_3Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_2 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_2Clicked()
        {
            // Logs album button 2, then forwards the click if anyone listens.
            Log.Info("albumBtn_2Clicked");
            if (this.albumBtn_2Clicked != null)
            {
                this.albumBtn_2Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_1 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_1Clicked()
        {
            // Logs album button 1, then forwards the click if anyone listens.
            Log.Info("albumBtn_1Clicked");
            if (this.albumBtn_1Clicked != null)
            {
                this.albumBtn_1Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _albumBtn_0 button is clicked
        // </summary>
        protected virtual void OnalbumBtn_0Clicked()
        {
            // Lowest album slot; same pattern as the other slots.
            Log.Info("albumBtn_0Clicked");
            if (this.albumBtn_0Clicked != null)
            {
                this.albumBtn_0Clicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _buyBtn button is clicked
        // </summary>
        protected virtual void OnbuyBtnClicked()
        {
            // Logs a buy button click, then raises buyBtnClicked if it has handlers. Nothing here
            // guards against two quick clicks raising the event twice.
            Log.Info("buyBtnClicked");
            if (this.buyBtnClicked != null)
            {
                this.buyBtnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _infoBtn button is clicked
        // </summary>
        protected virtual void OninfoBtnClicked()
        {
            // Logs an info button click, then raises infoBtnClicked if it has handlers.
            Log.Info("infoBtnClicked");
            if (this.infoBtnClicked != null)
            {
                this.infoBtnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _closeBtn button is clicked
        // </summary>
        protected virtual void OncloseBtnClicked()
        {
            // Logs a close button click, then raises closeBtnClicked if it has handlers. Closing
            // itself is left to subscribers; this method only forwards the click.
            Log.Info("closeBtnClicked");
            if (this.closeBtnClicked != null)
            {
                this.closeBtnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _pack_4_btn button is clicked
        // </summary>
        protected virtual void Onpack_4_btnClicked()
        {
            // The pack button raisers cover five slots, pack_0 through pack_4. The state-machine
            // senders above reach only pack_0 and pack_1.
            Log.Info("pack_4_btnClicked");
            if (this.pack_4_btnClicked != null)
            {
                this.pack_4_btnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _pack_3_btn button is clicked
        // </summary>
        protected virtual void Onpack_3_btnClicked()
        {
            // Logs pack 3, then forwards the click.
            Log.Info("pack_3_btnClicked");
            if (this.pack_3_btnClicked != null)
            {
                this.pack_3_btnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _pack_2_btn button is clicked
        // </summary>
        protected virtual void Onpack_2_btnClicked()
        {
            // Logs pack 2, then forwards the click.
            Log.Info("pack_2_btnClicked");
            if (this.pack_2_btnClicked != null)
            {
                this.pack_2_btnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _pack_1_btn button is clicked
        // </summary>
        protected virtual void Onpack_1_btnClicked()
        {
            // Click raiser for the same _pack_1_btn whose state machine the pack_1 senders drive.
            // Clicks and sent events travel separate paths.
            Log.Info("pack_1_btnClicked");
            if (this.pack_1_btnClicked != null)
            {
                this.pack_1_btnClicked.Invoke();
            }
        }
        // <summary>
        // This event is raised when the _pack_0_btn button is clicked
        // </summary>
        protected virtual void Onpack_0_btnClicked()
        {
            // Click raiser for _pack_0_btn, mirroring the pack_1 raiser.
            Log.Info("pack_0_btnClicked");
            if (this.pack_0_btnClicked != null)
            {
                this.pack_0_btnClicked.Invoke();
            }
        }
        /// <summary>
        /// Detaches every click raiser before base cleanup, so the buttons no longer hold delegates
        /// pointing back at this view and a later click cannot reach it. The detaching runs whether
        /// disposing is true or false.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");
            // Each null check covers a button field that was never assigned. Removing a handler
            // that is not attached does nothing for ordinary delegate-backed events, so a second
            // Dispose call does not fail on these lines.
            if (this._nextBtn != null) this._nextBtn.Clicked -= this.OnnextBtnClicked;
            if (this._popupFakeBtn != null) this._popupFakeBtn.Clicked -= this.OnpopupFakeBtnClicked;
            if (this._albumBtn_11 != null) this._albumBtn_11.Clicked -= this.OnalbumBtn_11Clicked;
            if (this._albumBtn_10 != null) this._albumBtn_10.Clicked -= this.OnalbumBtn_10Clicked;
            if (this._albumBtn_9 != null) this._albumBtn_9.Clicked -= this.OnalbumBtn_9Clicked;
            if (this._albumBtn_8 != null) this._albumBtn_8.Clicked -= this.OnalbumBtn_8Clicked;
            if (this._albumBtn_7 != null) this._albumBtn_7.Clicked -= this.OnalbumBtn_7Clicked;
            if (this._albumBtn_6 != null) this._albumBtn_6.Clicked -= this.OnalbumBtn_6Clicked;
            if (this._albumBtn_5 != null) this._albumBtn_5.Clicked -= this.OnalbumBtn_5Clicked;
            if (this._albumBtn_4 != null) this._albumBtn_4.Clicked -= this.OnalbumBtn_4Clicked;
            if (this._albumBtn_3 != null) this._albumBtn_3.Clicked -= this.OnalbumBtn_3Clicked;
            if (this._albumBtn_2 != null) this._albumBtn_2.Clicked -= this.OnalbumBtn_2Clicked;
            if (this._albumBtn_1 != null) this._albumBtn_1.Clicked -= this.OnalbumBtn_1Clicked;
            if (this._albumBtn_0 != null) this._albumBtn_0.Clicked -= this.OnalbumBtn_0Clicked;
            if (this._buyBtn != null) this._buyBtn.Clicked -= this.OnbuyBtnClicked;
            if (this._infoBtn != null) this._infoBtn.Clicked -= this.OninfoBtnClicked;
            if (this._closeBtn != null) this._closeBtn.Clicked -= this.OncloseBtnClicked;
            if (this._pack_4_btn != null) this._pack_4_btn.Clicked -= this.Onpack_4_btnClicked;
            if (this._pack_3_btn != null) this._pack_3_btn.Clicked -= this.Onpack_3_btnClicked;
            if (this._pack_2_btn != null) this._pack_2_btn.Clicked -= this.Onpack_2_btnClicked;
            if (this._pack_1_btn != null) this._pack_1_btn.Clicked -= this.Onpack_1_btnClicked;
            if (this._pack_0_btn != null) this._pack_0_btn.Clicked -= this.Onpack_0_btnClicked;
            // Base cleanup runs only after all twenty-two handlers are removed, so no raiser is
            // still attached while the base class tears down.
            base.Dispose(disposing);
        }
    }
}
