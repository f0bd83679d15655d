/*
 * Routes clicks from the HUD's buttons out to subscribers of HudViewBase. Each protected virtual
 * On...Clicked handler logs the button name at info level and then raises the matching public
 * event when it has subscribers. Dispose detaches those handlers from each of the eight button
 * fields that is set, then hands off to Node's disposal. Initialize and deinitialize only write
 * trace entries.
 */
using Platform;
using MetroLog;
using Pulse;
using Pulse.Resources.Image;
using Pulse.Animations;
using Pulse.Scene;
using Pulse.Text;
using Pulse.Utils;
using System.Diagnostics;

namespace Solrivex.BaseViews.Panels.Hud
{
	public partial class HudViewBase : Node
	{
		protected override void OnInitialize()
		{
			Log.Trace("OnInitialize");

			base.OnInitialize();
		} // OnInitialize

		protected override void OnDeinitialize()
		{
			Log.Trace("OnDeinitialize");

			base.OnDeinitialize();
		} // OnDeinitialize

		/// <summary>
		/// Virtual so a derived view can add behaviour around the click; an override that skips the
		/// base call also stops the event from being raised. The null check avoids invoking an
		/// event with no subscribers, which would throw.
		/// </summary>
		protected virtual void OngambleBtnClicked()
		{
			Log.Info("gambleBtnClicked");

			if (gambleBtnClicked != null)
			{
				gambleBtnClicked();
			}
		} // OngambleBtnClicked

		protected virtual void OnPayTableBtnClicked()
		{
			Log.Info("PayTableBtnClicked");

			if (PayTableBtnClicked != null)
			{
				PayTableBtnClicked();
			}
		} // OnPayTableBtnClicked

		protected virtual void OnValueBetUpClicked()
		{
			Log.Info("ValueBetUpClicked");

			if (ValueBetUpClicked != null)
			{
				ValueBetUpClicked();
			}
		} // OnValueBetUpClicked

		protected virtual void OnValueBetDownClicked()
		{
			Log.Info("ValueBetDownClicked");

			if (ValueBetDownClicked != null)
			{
				ValueBetDownClicked();
			}
		} // OnValueBetDownClicked

		protected virtual void OnmaxbetBtnClicked()
		{
			Log.Info("maxbetBtnClicked");

			if (maxbetBtnClicked != null)
			{
				maxbetBtnClicked();
			}
		} // OnmaxbetBtnClicked

		protected virtual void OnPlayBtnClicked()
		{
			Log.Info("PlayBtnClicked");

			if (PlayBtnClicked != null)
			{
				PlayBtnClicked();
			}
		} // OnPlayBtnClicked

		protected virtual void OnTapCounterBtnClicked()
		{
			Log.Info("TapCounterBtnClicked");

			if (TapCounterBtnClicked != null)
			{
				TapCounterBtnClicked();
			}
		} // OnTapCounterBtnClicked

		protected virtual void OnfullReelBtnClicked()
		{
			Log.Info("fullReelBtnClicked");

			if (fullReelBtnClicked != null)
			{
				fullReelBtnClicked();
			}
		} // OnfullReelBtnClicked

		/// <summary>
		/// Each unsubscribe is guarded because using -= on the Clicked event of a null field would
		/// throw. Removing the handlers stops the buttons from calling back into this view once it
		/// is disposed, and Node's disposal runs last.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			Log.Trace("Dispose");

			if (_gambleBtn != null)
			{
				_gambleBtn.Clicked -= OngambleBtnClicked;
			}
			if (_payTableBtn != null)
			{
				_payTableBtn.Clicked -= OnPayTableBtnClicked;
			}
			if (_valueBetUp != null)
			{
				_valueBetUp.Clicked -= OnValueBetUpClicked;
			}
			if (_valueBetDown != null)
			{
				_valueBetDown.Clicked -= OnValueBetDownClicked;
			}
			if (_maxbetBtn != null)
			{
				_maxbetBtn.Clicked -= OnmaxbetBtnClicked;
			}
			if (_playBtn != null)
			{
				_playBtn.Clicked -= OnPlayBtnClicked;
			}
			if (_tapCounterBtn != null)
			{
				_tapCounterBtn.Clicked -= OnTapCounterBtnClicked;
			}
			if (_fullReelBtn != null)
			{
				_fullReelBtn.Clicked -= OnfullReelBtnClicked;
			}

			base.Dispose(disposing);
		} // Dispose

		static HudViewBase()
		{
			Log = LogManagerFactory.DefaultLogManager.GetLogger("HudViewBase");
		} // HudViewBase

	} // HudViewBase
} // Solrivex.BaseViews.Panels.Hud
