using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	public partial class CustomPersonalOfferFreeViewBase : Node
	{					
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("CustomPersonalOfferFreeViewBase");
		
			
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
		/// The right and left scroll buttons raise separate events and carry no index or position;
		/// subscribers must track where the scroll is.
		/// </summary>
		protected virtual void OnScrollingRightBtnClicked()
		{
			Log.Info ("ScrollingRightBtnClicked");
			if (ScrollingRightBtnClicked != null)
			{
				ScrollingRightBtnClicked();
			}
		}
		
		protected virtual void OnScrollingLeftBtnClicked()
		{
			Log.Info ("ScrollingLeftBtnClicked");
			if (ScrollingLeftBtnClicked != null)
			{
				ScrollingLeftBtnClicked();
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
		
		/// <summary>
		/// Detaches the scroll and close handlers before base disposal; unassigned buttons are
		/// skipped.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_scrollingRightBtn != null)
			{
				_scrollingRightBtn.Clicked -= OnScrollingRightBtnClicked;
			}
			if (_scrollingLeftBtn != null)
			{
				_scrollingLeftBtn.Clicked -= OnScrollingLeftBtnClicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
