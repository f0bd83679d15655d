using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	public partial class ChooseGenderViewBase : Node
	{					
		
		/// <summary>
		/// One logger per view type, shared by all instances; the name matches the class so its
		/// entries can be filtered by view.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("ChooseGenderViewBase");
		
			
		/// <summary>
		/// Logs before calling the base, so the trace entry comes before anything the base
		/// initialisation logs or throws.
		/// </summary>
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
		
			
		
		/// <summary>
		/// Each click is logged first and then forwarded to the matching event; with no
		/// subscribers, only the log entry is written.
		/// </summary>
		protected virtual void OnChooseFemaleBtnClicked()
		{
			Log.Info ("ChooseFemaleBtnClicked");
			// Invoking an event that has no handlers would throw a NullReferenceException, hence
			// the check.
			if (ChooseFemaleBtnClicked != null)
			{
				ChooseFemaleBtnClicked();
			}
		}
		
		protected virtual void OnChooseMaleBtnClicked()
		{
			Log.Info ("ChooseMaleBtnClicked");
			if (ChooseMaleBtnClicked != null)
			{
				ChooseMaleBtnClicked();
			}
		}
		
		protected virtual void OnChooseOtherBtnClicked()
		{
			Log.Info ("ChooseOtherBtnClicked");
			if (ChooseOtherBtnClicked != null)
			{
				ChooseOtherBtnClicked();
			}
		}
		
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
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
		/// Detaches this view's handlers from each button before base disposal, so a later click
		/// cannot reach a disposed view. The null checks skip buttons that were never assigned.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_chooseFemaleBtn != null)
			{
				_chooseFemaleBtn.Clicked -= OnChooseFemaleBtnClicked;
			}
			if (_chooseMaleBtn != null)
			{
				_chooseMaleBtn.Clicked -= OnChooseMaleBtnClicked;
			}
			if (_chooseOtherBtn != null)
			{
				_chooseOtherBtn.Clicked -= OnChooseOtherBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_cancelBtn != null)
			{
				_cancelBtn.Clicked -= OnCancelBtnClicked;
			}
			if (_confirmBtn != null)
			{
				_confirmBtn.Clicked -= OnConfirmBtnClicked;
			}

			
			// Runs last so the buttons are still reachable while their handlers are removed.
			base.Dispose (disposing);
		}
	}
}
