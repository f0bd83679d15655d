using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	public partial class ComingSoonMovieViewBase : Node
	{					
		/// <summary>
		/// Shared static logger whose name matches the class.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("ComingSoonMovieViewBase");
		
			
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
		/// Closing is the only action this view exposes; the click is logged even when no one
		/// listens.
		/// </summary>
		protected virtual void OnCloseBtnClicked()
		{
			Log.Info ("CloseBtnClicked");
			if (CloseBtnClicked != null)
			{
				CloseBtnClicked();
			}
		}
		
		/// <summary>
		/// Removes the single close handler before base disposal, and only if the button exists.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
