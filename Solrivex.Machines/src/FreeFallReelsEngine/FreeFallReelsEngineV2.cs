/*
 * Free-fall variant of the V2 collapse reels engine that adds an internal property for its
 * acceleration system and otherwise keeps the base behaviour.
 */
using ReelEngine.EntityComponents;
using ReelEngine.GameComponents;
using Pulse;
using Pulse.Entities;
using System.Collections.Generic;
using reelengine.pcl.src.GameComponentsProviders;
using Solrivex.Machines.Slots.Common.CollapseReelEngine;
using Solrivex.Machines.Slots.FreeFallReelsEngine.Systems;

namespace Solrivex.Machines.Slots.FreeFallReelsEngine
{
	public class FreeFallReelsEngineV2 : CollapseReelsEngineV2
	{
		internal AfterAccelerationSystemV2 FreeFallAccelerationSystem { get; set; }

		/// <summary>
		/// All arguments, including the optional icon limits, animated icon list and animation
		/// name, go unchanged to CollapseReelsEngineV2.
		/// </summary>
		public FreeFallReelsEngineV2(ServiceContainer container, Engine entityEngine, IIconsNode staticIconsNode, IIconsNode animIconsNode, IIconModel iconModel, IReelsConfig reelsConfig, IIconEnumerator iconsEnumerator, bool useSounds, Dictionary<int, int> iconsLimits = null, List<int> animatedIcons = null, string animName = "")
			: base(container, entityEngine, staticIconsNode, animIconsNode, iconModel, reelsConfig, iconsEnumerator, useSounds, iconsLimits, animatedIcons, animName)
		{
		}

    }
}
