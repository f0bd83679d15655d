using System;

namespace Solrivex.Features.Common.MarketingResources
{
	/// <summary>
	/// Configuration class for display type loading
	/// </summary>
	public class DisplayTypeLoaderConfig
	{
		/// <summary>
		/// parameterless ctor
		/// defined explicitly to avoid Xamarin hit https://bugzilla.xamarin.com/show_bug.cgi?id=45565
		/// </summary>
		public DisplayTypeLoaderConfig () {}

		/// <summary>
		/// Pairs a view type with a scene name for one display type key. Either value may be left
		/// null, because both are plain settable properties and nothing here checks them.
		/// </summary>
		public DisplayTypeLoaderConfig (Type viewType, string sceneName)
		{
			ViewType = viewType;
			SceneName = sceneName;
		}
		
		/// <summary>
		/// Type of "smart" view which creates and setups scene internally (e.g. BundleView, which will create corresponding scene itself)
		/// </summary>
		public Type ViewType { get; set; }

		/// <summary>
		/// - If "ViewScene" it is used for Pulse.Scene.Node.LoadScene, which should contain path of the scene file (e.g. "Content/Pulse_UI/Scenes/BundlePopup/BundlePopup.scene").
		/// - If "SceneNode" then Pulse.Scene.Nodes will be created from ResourceManager ContentManager
		/// </summary>
		public string SceneName { get; set; }
	}
}
