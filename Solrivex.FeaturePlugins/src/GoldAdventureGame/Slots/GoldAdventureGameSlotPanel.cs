/*
 * Drives the slot panel of the board game view: its progress bar, its hidden and minimized modes,
 * and its enabled or disabled look. SetProgress either writes the bar directly or tweens it from
 * the last stored target, through one reused activator, and records the new target afterwards.
 * Hide and Show pick an animated transition by IsMinimized and switch touch on the panel and both
 * buttons. Maximize and Minimize send a client event, change mode and turn the play button on or
 * off. Enable and Disable set their flag at once but queue the visual change through
 * Game.MarshalAsync.
 */
using System;
using System.Threading.Tasks;
using Solrivex.FeaturePlugins.GoldAdventureGame.BaseViews;
using Solrivex.FeaturePlugins.GoldAdventureGame.ClientEvents;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Scene;


namespace Solrivex.FeaturePlugins.GoldAdventureGame.Slots
{
    public class GoldAdventureGameSlotPanel : BoardGame_panelViewBase
    {
        /// <summary>
        /// Used both as the tween length and as the wait in SetProgress, so an animated call
        /// returns about when its tween ends.
        /// </summary>
        private const int ProgressAnimateDuration = 1000;
        
        private readonly IGoldAdventureGameClientEvents _goldAdventureGameClientEvents;

        /// <summary>
        /// Last target passed to SetProgress, not the bar's live value during a tween; the next
        /// animated call starts from it.
        /// </summary>
        private double _currentProgress;

        /// <summary>
        /// A single activator holds at most one tween, so a new animated call replaces the running
        /// one.
        /// </summary>
        private ActionActivator _progressActivator;

        public bool IsHidden { get; private set; }
        
        public bool IsMinimized { get; private set; }

        public bool IsDisabled { get; private set; }

        public GoldAdventureGameSlotPanel(Node root, IGoldAdventureGameClientEvents goldAdventureGameClientEvents) : base(root)
        {
            _goldAdventureGameClientEvents = goldAdventureGameClientEvents;
            _progressActivator = new ActionActivator(Game);

            DrawOrder = 970;
        }

        public async Task SetProgress(double progress, bool animate)
        {
            if (animate)
            {
                // Linear interpolation, e.g. start 0.25, end 0.75 at amount 0.5 gives 0.5.
                var progressAnimateAction = new InterpolateIntervalAction<double>
                {
                    StartValue = _currentProgress,
                    EndValue = progress,
                    Duration = ProgressAnimateDuration,
                    InterpolateFunction = (start, end, amount) => start + (end - start) * amount,
                };

                progressAnimateAction.ValueChange += val =>
                {
                    BoardGame_pbar.Numeric.Value = (float) val;
                };

                // Stopping first keeps an earlier tween from writing to the bar alongside the new
                // one.
                _progressActivator.Stop();
                _progressActivator.Action = progressAnimateAction;
                _progressActivator.Start();

                // ConfigureAwait(false) lets the rest of this method, including the store below,
                // run off the original context.
                await GameTimer.Wait(ProgressAnimateDuration).ConfigureAwait(false);
            }
            else
            {
                BoardGame_pbar.Numeric.Value = (float)progress;
            }

            // In the animated case this runs only after the wait, so a second call made during the
            // wait still tweens from the old value.
            _currentProgress = progress;
        }

        public void Hide(bool animated = false)
        {
            if (animated)
            {
                // An animated hide uses a different transition when the panel is already
                // minimized.
                if (IsMinimized)
                {
                    Modes_minimize_to_minimize_bonus();
                }
                else
                {
                    Modes_minimize_bonus();
                }
            }
            else
            {
                Modes_hide();
            }
            // A hidden panel accepts no touches on itself or on either button.
            IsHidden = true;
            IsTouchable = false;
            PlayBtn.IsTouchable = false;
            ArrowBtn.IsTouchable = false;
        }

        public void Show(bool animated = false)
        {
            if (animated)
            {
                if (IsMinimized)
                {
                    Modes_minimize_bonus_to_minimize();
                }
                else
                {
                    Modes_maximize_bonus();
                }
            }
            else
            {
                Modes_default();
            }
            IsHidden = false;
            IsTouchable = true;
            PlayBtn.IsTouchable = true;
            ArrowBtn.IsTouchable = true;
        }

        public void Maximize()
        {
            _goldAdventureGameClientEvents.SlotPanel(GoldAdventureSlotPanelEventValue.Maximized);
            Modes_maximize();
            arrowBtn_up2();
            IsMinimized = false;
            // The play button is touchable only in the maximized mode; Minimize switches it off.
            PlayBtn.IsTouchable = true;
        }

        public void Minimize()
        {
            _goldAdventureGameClientEvents.SlotPanel(GoldAdventureSlotPanelEventValue.Minimized);
            Modes_minimize();
            arrowBtn_up();
            IsMinimized = true;
            PlayBtn.IsTouchable = false;
        }

        public void Enable()
        {
            IsDisabled = false;

            // IsDisabled changes at once while the mode switch is queued, so the flag can be read
            // before the panel looks enabled or disabled.
            Game.MarshalAsync(() =>
            {
                Panel_normal();
                particles_particles_default();
                particles_particles_show();
            });
        }

        public void Disable()
        {
            IsDisabled = true;

            Game.MarshalAsync(() => Panel_dis());
        }
    }
}
