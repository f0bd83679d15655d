using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	public partial class CloseEditViewBase : Node
	{					
		
		/// <summary>
		/// The logger name matches the class, so this popup's entries can be told apart from those
		/// of the other popups.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("CloseEditViewBase");
		
			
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
		/// Logs the click, then raises CloseBtnClicked only when something has subscribed.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			// Without this check, a click with no listener would throw a NullReferenceException.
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
		/// Unhooks the close, cancel and confirm handlers before base disposal; any button left
		/// null is skipped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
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

			
			base.Dispose (disposing);
		}
	}
}
