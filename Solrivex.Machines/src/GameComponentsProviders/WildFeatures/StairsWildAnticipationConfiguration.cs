/*
 * Settings for the stairs wild anticipation scene, adding animation state patterns, reel switch
 * behaviour, animation toggles and a scene pool size to the base configuration.
 */
using ReelEngine.Utils;
using Pulse.Actions;

namespace Solrivex.Machines.Slots.GameComponentsProviders.WildFeatures
{
	public class StairsWildAnticipationConfiguration : WildSceneAnticipationConfiguration
	{
		public string ToPaceholderAnimationStatePattern { get; set; }
		public string IdleStatePattern { get; set; }
        public string RemoveStatePattern { get; set; }
		public WildReelSwitchBehavior SwitchBehavior{ get; set; }

		public bool ShowRemoveAnimation { get; set; }
        public bool AddGoOutAnimationToLastReel { get; set; }

        public int ScenePoolSize { get; set; }

		/// <summary>
		/// Fills the pattern's {0} with the id; with "to_{0}" and id 3 this gives "to_3".
		/// </summary>
		internal string GetPlaceholderAnimation(int placeholderId) 
			=> string.Format(ToPaceholderAnimationStatePattern, placeholderId);
	}
}
