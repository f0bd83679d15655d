using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	public partial class DynamicQuestionViewBase : Node
	{					
		
		/// <summary>
		/// Logger named after the class and shared by every instance.
		/// </summary>
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("DynamicQuestionViewBase");
		
			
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
		/// Button_1 and Button_0 raise separate events, so subscribers tell the answers apart by
		/// which event fires.
		/// </summary>
		protected virtual void OnButton_1Clicked()
		{
			Log.Info ("Button_1Clicked");
			// The null check avoids a NullReferenceException when nothing is subscribed.
			if (Button_1Clicked != null)
			{
				Button_1Clicked();
			}
		}
		
		protected virtual void OnButton_0Clicked()
		{
			Log.Info ("Button_0Clicked");
			if (Button_0Clicked != null)
			{
				Button_0Clicked();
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
		/// Detaches both answer buttons and the close button before base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{		
			Log.Trace ("Dispose");	
			//BaseViews disconnect handlers
			
			if (_button_1 != null)
			{
				_button_1.Clicked -= OnButton_1Clicked;
			}
			if (_button_0 != null)
			{
				_button_0.Clicked -= OnButton_0Clicked;
			}
			if (_closeBtn != null)
			{
				_closeBtn.Clicked -= OnCloseBtnClicked;
			}

			
			base.Dispose (disposing);
		}
	}
}
