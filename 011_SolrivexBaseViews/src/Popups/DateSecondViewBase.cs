using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	public partial class DateSecondViewBase : Node
	{					
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("DateSecondViewBase");
		
			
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
		/// Logs the support click and forwards it only when a handler is attached.
		/// </summary>
		protected virtual void OnSupportBtnClicked()
		{
			Log.Info ("SupportBtnClicked");
			if (SupportBtnClicked != null)
			{
				SupportBtnClicked();
			}
		}
		
		/// <summary>
		/// Unhooks the close and support handlers before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}
			if (_supportBtn != null)
			{
				_supportBtn.Clicked -= OnSupportBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
