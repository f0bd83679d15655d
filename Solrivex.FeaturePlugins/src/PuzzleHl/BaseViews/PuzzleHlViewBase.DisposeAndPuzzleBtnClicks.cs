/*
 * Tears down and relays button clicks for a partial view class built on Node. Dispose detaches
 * this view's handlers from each button field that is set, then hands off to the base Node
 * disposal. The info, play, collect and numbered puzzle click handlers each write an Info log
 * entry and then invoke the same-named delegate when something is attached to it. The view itself
 * does no game work here; it only forwards clicks to whoever subscribed.
 */
using Autofac;

using Pulse;
using Pulse.Events;
using Pulse.Scene;
using Pulse.Actions;
using Pulse.Utils;

using Solrivex.Common;
using Solrivex.Common.View;

using MetroLog;

namespace Solrivex.FeaturePlugins.PuzzleHl.BaseViews {
    public partial class PuzzleHlViewBase : Node {
        /// <summary>
        /// Detaches every handler first and calls the base disposal last, so the button fields are
        /// still read while their events are being edited.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            Log.Trace("Dispose");

            // Each button's Clicked event holds a delegate bound to this instance. Removing it
            // stops a button that outlives the view from calling back into a disposed view, and
            // from keeping it reachable. A null field is skipped, so a view whose scene lacked
            // that button still disposes without a NullReferenceException.
            if (_grandPrizeTooltipBtn != null) _grandPrizeTooltipBtn.Clicked -= OngrandPrizeTooltipBtnClicked;
            if (_balancePanelTooltipBtn != null) _balancePanelTooltipBtn.Clicked -= OnbalancePanelTooltipBtnClicked;
            if (_puzzlePr_0puzzlePrBtn != null) _puzzlePr_0puzzlePrBtn.Clicked -= OnpuzzlePr_0puzzlePrBtnClicked;
            if (_puzzlePr_1puzzlePrBtn != null) _puzzlePr_1puzzlePrBtn.Clicked -= OnpuzzlePr_1puzzlePrBtnClicked;
            if (_puzzlePr_2puzzlePrBtn != null) _puzzlePr_2puzzlePrBtn.Clicked -= OnpuzzlePr_2puzzlePrBtnClicked;
            if (_puzzlePr_3puzzlePrBtn != null) _puzzlePr_3puzzlePrBtn.Clicked -= OnpuzzlePr_3puzzlePrBtnClicked;
            if (_puzzlePr_4puzzlePrBtn != null) _puzzlePr_4puzzlePrBtn.Clicked -= OnpuzzlePr_4puzzlePrBtnClicked;
            if (_puzzlePr_5puzzlePrBtn != null) _puzzlePr_5puzzlePrBtn.Clicked -= OnpuzzlePr_5puzzlePrBtnClicked;
            if (_puzzlePr_6puzzlePrBtn != null) _puzzlePr_6puzzlePrBtn.Clicked -= OnpuzzlePr_6puzzlePrBtnClicked;
            if (_puzzlePr_7puzzlePrBtn != null) _puzzlePr_7puzzlePrBtn.Clicked -= OnpuzzlePr_7puzzlePrBtnClicked;
            if (_puzzlePr_8puzzlePrBtn != null) _puzzlePr_8puzzlePrBtn.Clicked -= OnpuzzlePr_8puzzlePrBtnClicked;
            if (_puzzlePr_9puzzlePrBtn != null) _puzzlePr_9puzzlePrBtn.Clicked -= OnpuzzlePr_9puzzlePrBtnClicked;
            if (_puzzlePr_10puzzlePrBtn != null) _puzzlePr_10puzzlePrBtn.Clicked -= OnpuzzlePr_10puzzlePrBtnClicked;
            if (_puzzlePr_11puzzlePrBtn != null) _puzzlePr_11puzzlePrBtn.Clicked -= OnpuzzlePr_11puzzlePrBtnClicked;
            if (_puzzlePr_12puzzlePrBtn != null) _puzzlePr_12puzzlePrBtn.Clicked -= OnpuzzlePr_12puzzlePrBtnClicked;
            if (_puzzlePr_13puzzlePrBtn != null) _puzzlePr_13puzzlePrBtn.Clicked -= OnpuzzlePr_13puzzlePrBtnClicked;
            if (_puzzlePr_14puzzlePrBtn != null) _puzzlePr_14puzzlePrBtn.Clicked -= OnpuzzlePr_14puzzlePrBtnClicked;
            if (_buyBtn != null) _buyBtn.Clicked -= OnbuyBtnClicked;
            if (_closeBtn != null) _closeBtn.Clicked -= OncloseBtnClicked;
            if (_infoBtn != null) _infoBtn.Clicked -= OninfoBtnClicked;
            if (_btnPlay != null) _btnPlay.Clicked -= OnbtnPlayClicked;
            if (_collectBtn != null) _collectBtn.Clicked -= OncollectBtnClicked;
            if (_puzzleBtn_14 != null) _puzzleBtn_14.Clicked -= OnpuzzleBtn_14Clicked;
            if (_puzzleBtn_13 != null) _puzzleBtn_13.Clicked -= OnpuzzleBtn_13Clicked;
            if (_puzzleBtn_12 != null) _puzzleBtn_12.Clicked -= OnpuzzleBtn_12Clicked;
            if (_puzzleBtn_11 != null) _puzzleBtn_11.Clicked -= OnpuzzleBtn_11Clicked;
            if (_puzzleBtn_10 != null) _puzzleBtn_10.Clicked -= OnpuzzleBtn_10Clicked;
            if (_puzzleBtn_9 != null) _puzzleBtn_9.Clicked -= OnpuzzleBtn_9Clicked;
            if (_puzzleBtn_8 != null) _puzzleBtn_8.Clicked -= OnpuzzleBtn_8Clicked;
            if (_puzzleBtn_7 != null) _puzzleBtn_7.Clicked -= OnpuzzleBtn_7Clicked;
            if (_puzzleBtn_6 != null) _puzzleBtn_6.Clicked -= OnpuzzleBtn_6Clicked;
            if (_puzzleBtn_5 != null) _puzzleBtn_5.Clicked -= OnpuzzleBtn_5Clicked;
            if (_puzzleBtn_4 != null) _puzzleBtn_4.Clicked -= OnpuzzleBtn_4Clicked;
            if (_puzzleBtn_3 != null) _puzzleBtn_3.Clicked -= OnpuzzleBtn_3Clicked;
            if (_puzzleBtn_2 != null) _puzzleBtn_2.Clicked -= OnpuzzleBtn_2Clicked;
            if (_puzzleBtn_1 != null) _puzzleBtn_1.Clicked -= OnpuzzleBtn_1Clicked;
            if (_puzzleBtn_0 != null) _puzzleBtn_0.Clicked -= OnpuzzleBtn_0Clicked;

            // Runs only after all handlers are detached, so the base teardown starts with no click
            // callbacks pointing back at this view. The disposing flag is passed through
            // unchanged.
            base.Dispose(disposing);
        }

        /// <summary>
        /// One static logger is shared by all instances and named after the class, so trace and
        /// info lines from every view of this type go to the same category.
        /// </summary>
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("PuzzleHlViewBase");

        /// <summary>
        /// Virtual so a derived view can replace the forwarding. An override that does not call the
        /// base skips both the log entry and the infoBtnClicked delegate. The log line is written
        /// even when nothing is subscribed, so clicks that nobody handles still appear in the log.
        /// </summary>
        protected virtual void OninfoBtnClicked()
        {
            Log.Info("infoBtnClicked");

            if (infoBtnClicked != null)
            {
                infoBtnClicked();
            }
        }

        /// <summary>
        /// Same order as the info handler: it logs first, then calls btnPlayClicked only if the
        /// delegate is non-null. A click with no subscriber is logged and otherwise ignored.
        /// </summary>
        protected virtual void OnbtnPlayClicked()
        {
            Log.Info("btnPlayClicked");

            if (btnPlayClicked != null)
            {
                btnPlayClicked();
            }
        }

        /// <summary>
        /// Forwards collect clicks through collectBtnClicked in the same log-then-invoke order.
        /// </summary>
        protected virtual void OncollectBtnClicked()
        {
            Log.Info("collectBtnClicked");

            if (collectBtnClicked != null)
            {
                collectBtnClicked();
            }
        }

        /// <summary>
        /// The numbered handlers run from 14 down to 0 and differ only in the index used in the log
        /// text and the delegate. Button N is forwarded only to puzzleBtn_NClicked. For example, a
        /// click on _puzzleBtn_3 logs "puzzleBtn_3Clicked" and calls puzzleBtn_3Clicked, matching
        /// the detach of OnpuzzleBtn_3Clicked in Dispose.
        /// </summary>
        protected virtual void OnpuzzleBtn_14Clicked()
        {
            Log.Info("puzzleBtn_14Clicked");

            if (puzzleBtn_14Clicked != null)
            {
                puzzleBtn_14Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_13Clicked()
        {
            Log.Info("puzzleBtn_13Clicked");

            if (puzzleBtn_13Clicked != null)
            {
                puzzleBtn_13Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_12Clicked()
        {
            Log.Info("puzzleBtn_12Clicked");

            if (puzzleBtn_12Clicked != null)
            {
                puzzleBtn_12Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_11Clicked()
        {
            Log.Info("puzzleBtn_11Clicked");

            if (puzzleBtn_11Clicked != null)
            {
                puzzleBtn_11Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_10Clicked()
        {
            Log.Info("puzzleBtn_10Clicked");

            if (puzzleBtn_10Clicked != null)
            {
                puzzleBtn_10Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_9Clicked()
        {
            Log.Info("puzzleBtn_9Clicked");

            if (puzzleBtn_9Clicked != null)
            {
                puzzleBtn_9Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_8Clicked()
        {
            Log.Info("puzzleBtn_8Clicked");

            if (puzzleBtn_8Clicked != null)
            {
                puzzleBtn_8Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_7Clicked()
        {
            Log.Info("puzzleBtn_7Clicked");

            if (puzzleBtn_7Clicked != null)
            {
                puzzleBtn_7Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_6Clicked()
        {
            Log.Info("puzzleBtn_6Clicked");

            if (puzzleBtn_6Clicked != null)
            {
                puzzleBtn_6Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_5Clicked()
        {
            Log.Info("puzzleBtn_5Clicked");

            if (puzzleBtn_5Clicked != null)
            {
                puzzleBtn_5Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_4Clicked()
        {
            Log.Info("puzzleBtn_4Clicked");

            if (puzzleBtn_4Clicked != null)
            {
                puzzleBtn_4Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_3Clicked()
        {
            Log.Info("puzzleBtn_3Clicked");

            if (puzzleBtn_3Clicked != null)
            {
                puzzleBtn_3Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_2Clicked()
        {
            Log.Info("puzzleBtn_2Clicked");

            if (puzzleBtn_2Clicked != null)
            {
                puzzleBtn_2Clicked();
            }
        }

        protected virtual void OnpuzzleBtn_1Clicked()
        {
            Log.Info("puzzleBtn_1Clicked");

            if (puzzleBtn_1Clicked != null)
            {
                puzzleBtn_1Clicked();
            }
        }

        /// <summary>
        /// Last of the numbered handlers. Like the others, it does nothing beyond logging when
        /// puzzleBtn_0Clicked has no subscriber.
        /// </summary>
        protected virtual void OnpuzzleBtn_0Clicked()
        {
            Log.Info("puzzleBtn_0Clicked");

            if (puzzleBtn_0Clicked != null)
            {
                puzzleBtn_0Clicked();
            }
        }
    }
}
