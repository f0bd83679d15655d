namespace Solrivex.BaseViews.Panels.Hud
{
    using System.Diagnostics.CodeAnalysis;
    using MetroLog;
    using Pulse.Atlasing;
    using Pulse.Extensions;
    using Pulse.Fonting;
    using Pulse.Graphics;
    using Pulse.Resources;
    using Pulse.Scene;
    
    public partial class HudViewBase : Node
    {
        /// <summary>
        /// One logger shared by every instance, named after the class so HUD log lines can be
        /// filtered.
        /// </summary>
        static HudViewBase()
        {
            Log = LogManagerFactory.DefaultLogManager.GetLogger("HudViewBase");
        }

        [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
        protected override void OnInitialize()
        {
            Log.Trace("OnInitialize");

            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            Log.Trace("OnDeinitialize");
            
            base.OnDeinitialize();
        }

        /// <summary>
        /// Logs the click, then raises InfoBtnClicked only when it has subscribers, because
        /// invoking a null event throws.
        /// </summary>
        protected virtual void OnInfoBtnClicked()
        {
            Log.Info("InfoBtnClicked");
            if (InfoBtnClicked != null)
            {
                InfoBtnClicked();
            }
        }

        /// <summary>
        /// The HUD handlers below follow the same pattern: log, then raise the matching event if
        /// subscribed.
        /// </summary>
        protected virtual void OnTapCounterBtnClicked()
        {
            Log.Info("TapCounterBtnClicked");
            if (TapCounterBtnClicked != null)
            {
                TapCounterBtnClicked();
            }
        }

        protected virtual void OngambleBtnClicked()
        {
            Log.Info("gambleBtnClicked");
            if (gambleBtnClicked != null)
            {
                gambleBtnClicked();
            }
        }

        protected virtual void OnPayTableBtnClicked()
        {
            Log.Info("PayTableBtnClicked");
            if (PayTableBtnClicked != null)
            {
                PayTableBtnClicked();
            }
        }

        /// <summary>
        /// Bet down and bet up raise separate events with no argument, so the subscriber decides
        /// the step size and the limits.
        /// </summary>
        protected virtual void OnValueBetDownClicked()
        {
            Log.Info("ValueBetDownClicked");
            if (ValueBetDownClicked != null)
            {
                ValueBetDownClicked();
            }
        }

        protected virtual void OnValueBetUpClicked()
        {
            Log.Info("ValueBetUpClicked");
            if (ValueBetUpClicked != null)
            {
                ValueBetUpClicked();
            }
        }

        protected virtual void OnmaxbetBtnClicked()
        {
            Log.Info("maxbetBtnClicked");
            if (maxbetBtnClicked != null)
            {
                maxbetBtnClicked();
            }
        }

        protected virtual void OnPlayBtnClicked()
        {
            Log.Info("PlayBtnClicked");
            if (PlayBtnClicked != null)
            {
                PlayBtnClicked();
            }
        }

        /// <summary>
        /// Raised per click without the checkbox state, so subscribers must read or track that
        /// state themselves.
        /// </summary>
        protected virtual void OnFastSpinsCheckboxClicked()
        {
            Log.Info("FastSpinsCheckboxClicked");
            if (FastSpinsCheckboxClicked != null)
            {
                FastSpinsCheckboxClicked();
            }
        }

        protected virtual void OnfullReelBtnClicked()
        {
            Log.Info("fullReelBtnClicked");
            if (fullReelBtnClicked != null)
            {
                fullReelBtnClicked();
            }
        }

        /// <summary>
        /// Detaches all ten handlers, each only if its button was assigned, before the base
        /// disposes, so no HUD button calls into a disposed view.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            Log.Trace("Dispose");

            // A null field is skipped, so a HUD layout missing some buttons still disposes
            // cleanly.
            if (_infoBtn != null)
            {
                _infoBtn.Clicked -= OnInfoBtnClicked;
            }

            if (_tapCounterBtn != null)
            {
                _tapCounterBtn.Clicked -= OnTapCounterBtnClicked;
            }

            if (_gambleBtn != null)
            {
                _gambleBtn.Clicked -= OngambleBtnClicked;
            }

            if (_payTableBtn != null)
            {
                _payTableBtn.Clicked -= OnPayTableBtnClicked;
            }

            if (_valueBetDown != null)
            {
                _valueBetDown.Clicked -= OnValueBetDownClicked;
            }

            if (_valueBetUp != null)
            {
                _valueBetUp.Clicked -= OnValueBetUpClicked;
            }

            if (_maxbetBtn != null)
            {
                _maxbetBtn.Clicked -= OnmaxbetBtnClicked;
            }

            if (_playBtn != null)
            {
                _playBtn.Clicked -= OnPlayBtnClicked;
            }

            if (_fastSpinsCheckbox != null)
            {
                _fastSpinsCheckbox.Clicked -= OnFastSpinsCheckboxClicked;
            }

            if (_fullReelBtn != null)
            {
                _fullReelBtn.Clicked -= OnfullReelBtnClicked;
            }

            // Called last, after every handler is removed from its button.
            base.Dispose(disposing);
        }
    }
}
