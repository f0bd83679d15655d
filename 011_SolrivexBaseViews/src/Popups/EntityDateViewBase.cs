using Pulse;
using Pulse.Scene;
using MetroLog;
using Solrivex.Common.ViewModels.Popups;
namespace Solrivex.BaseViews.Popups
{
	/// <summary>
	/// Not partial and without buttons; it only logs its lifecycle.
	/// </summary>
	public class EntityDateViewBase : Node
	{					
		
		private static ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger ("EntityDateViewBase");
		
			
		/// <summary>
		/// Logs before the base initialisation.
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
		
			
	}
}
