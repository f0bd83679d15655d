/*
 * Decides whether a scene needs rotating by looking it up in a fixed list of resource path and
 * scene name pairs. A match needs both values to be equal, compared case-sensitively. IsPortrait
 * is a plain stored flag that this lookup does not read.
 */
using System;
using System.Collections.Generic;

namespace Solrivex.Common.View
{
	public class OrientationConfiguration : IOrientationConfiguration
	{
		private List<Tuple<string, string>> _rotateScenes =>
				new List<Tuple<string, string>>
				{
					new Tuple<string, string>("Popups/CongratulationsPopup.zip", "scene"),
					new Tuple<string, string>("Popups/LevelUpChallengePopups.zip", "sceneLevelStartPopup"),
					new Tuple<string, string>("Popups/TurboPopups.zip", "PrepurchaseTurboWin"),
					new Tuple<string, string>("Popups/Popups.zip", "sceneUnlockNewGame")
				};

		public bool IsPortrait { get; set; }

		public bool NeedRotate(string resourcePath, string sceneName)
		{
			foreach (var pair in _rotateScenes)
			{
				if (pair.Item1 == resourcePath && pair.Item2 == sceneName)
				{
					return true;
				}
			}
			return false;
		}
	}
}
