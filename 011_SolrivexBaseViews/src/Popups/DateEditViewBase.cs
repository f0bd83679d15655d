using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	public partial class DateEditViewBase : Node
	{					
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("DateEditViewBase");
		
			
		protected override void OnInitialize ()
		{
			Log.Trace ("OnInitialize");

			
			base.OnInitialize ();
		}
		
		protected override void OnDeinitialize ()
		{
			Log.Trace ("OnDeinitialize");
			
			base.OnDeinitialize ();
		}
		
			
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		/// <summary>
		/// Day, month and year each have their own down and up events, six in all. The events carry
		/// no value, so stepping and range checks are left to subscribers.
		/// </summary>
		protected virtual void OnChangeMonthDownBtnClicked()
		{
			Log.Info ("ChangeMonthDownBtnClicked");
			// Raising with no subscribers would throw, so the event is raised only when a handler
			// exists.
			if (ChangeMonthDownBtnClicked != null)
			{
				ChangeMonthDownBtnClicked();
			}
		}
		
		protected virtual void OnChangeDayDownBtnClicked()
		{
			Log.Info ("ChangeDayDownBtnClicked");
			if (ChangeDayDownBtnClicked != null)
			{
				ChangeDayDownBtnClicked();
			}
		}
		
		protected virtual void OnChangeYearDownBtnClicked()
		{
			Log.Info ("ChangeYearDownBtnClicked");
			if (ChangeYearDownBtnClicked != null)
			{
				ChangeYearDownBtnClicked();
			}
		}
		
		protected virtual void OnChangeYearUpBtnClicked()
		{
			Log.Info ("ChangeYearUpBtnClicked");
			if (ChangeYearUpBtnClicked != null)
			{
				ChangeYearUpBtnClicked();
			}
		}
		
		protected virtual void OnChangeDayUpBtnClicked()
		{
			Log.Info ("ChangeDayUpBtnClicked");
			if (ChangeDayUpBtnClicked != null)
			{
				ChangeDayUpBtnClicked();
			}
		}
		
		protected virtual void OnChangeMonthUpBtnClicked()
		{
			Log.Info ("ChangeMonthUpBtnClicked");
			if (ChangeMonthUpBtnClicked != null)
			{
				ChangeMonthUpBtnClicked();
			}
		}
		
		protected virtual void OnCancelBtnClicked()
		{
			Log.Info ("CancelBtnClicked");
			if (CancelBtnClicked != null)
			{
				CancelBtnClicked();
			}
		}
		
		protected virtual void OnConfirmBtnClicked()
		{
			Log.Info ("ConfirmBtnClicked");
			if (ConfirmBtnClicked != null)
			{
				ConfirmBtnClicked();
			}
		}
		
		/// <summary>
		/// Removes all nine handlers before base disposal, each guarded against a null button. A
		/// button added to this view also needs a matching unhook here, or the view stays reachable
		/// through that button's Clicked event.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_changeMonthDownBtn != null)
			{
				_changeMonthDownBtn.Clicked -= OnChangeMonthDownBtnClicked;
			}
			if (_changeDayDownBtn != null)
			{
				_changeDayDownBtn.Clicked -= OnChangeDayDownBtnClicked;
			}
			if (_changeYearDownBtn != null)
			{
				_changeYearDownBtn.Clicked -= OnChangeYearDownBtnClicked;
			}
			if (_changeYearUpBtn != null)
			{
				_changeYearUpBtn.Clicked -= OnChangeYearUpBtnClicked;
			}
			if (_changeDayUpBtn != null)
			{
				_changeDayUpBtn.Clicked -= OnChangeDayUpBtnClicked;
			}
			if (_changeMonthUpBtn != null)
			{
				_changeMonthUpBtn.Clicked -= OnChangeMonthUpBtnClicked;
			}
			if (_cancelBtn != null)
			{
				_cancelBtn.Clicked -= OnCancelBtnClicked;
			}
			if (_confirmBtn != null)
			{
				_confirmBtn.Clicked -= OnConfirmBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
