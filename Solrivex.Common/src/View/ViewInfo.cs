/*
 * Describes where a view's scenes live: a resource path, an optional root content manager, a base
 * scene name and the aspect ratios that have their own scene files. Scene file names are the base
 * name, then an aspect hint, then .scene.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;
using Pulse.Content;
using Seq = System.Collections.Generic.IEnumerable<Autofac.Core.Parameter>;
namespace Solrivex.Common.View
{
	public class ViewInfo
	{
		public IHierarchicContentManager RootContentManager { get; private set; }
		public string ResourcePath { get; set; }
		public string BaseSceneName { get; private set; }
		public AspectType[] SupportedAspects { get; private set; }
		public const string SceneExtension = ".scene";

		public static readonly Dictionary<AspectType, string> AspectHints = new Dictionary<AspectType, string>
		{
			{ AspectType.Ratio16X9, "16x9" },
			{ AspectType.Ratio3X2, "3x2" },
			{ AspectType.Ratio4X3, "4x3" },
			{ AspectType.Ratio5X3, "5x3" },
			{ AspectType.Undefined, "" }
		};

		public ViewInfo(IHierarchicContentManager rootContentManager, string resourcePath, string baseSceneName, params AspectType[] supportedAspects)
			: this(resourcePath, baseSceneName, supportedAspects)
		{
			RootContentManager = rootContentManager;
		}

		public ViewInfo(string resourcePath, string baseSceneName, params AspectType[] supportedAspects)
		{
			ResourcePath = resourcePath;
			BaseSceneName = baseSceneName;
			SupportedAspects = supportedAspects;
		}

		/// <summary>
		/// Example: base Lobby with 4x3 supported gives Lobby4x3.scene, and Undefined gives
		/// Lobby.scene when supported. An unsupported aspect returns null, as does every aspect
		/// when no aspects were passed.
		/// </summary>
		public string GetSceneNameForAspect(AspectType aspect)
		{
			if (IsAspectSupported(aspect))
			{
				return BaseSceneName + AspectHints[aspect] + SceneExtension;
			}
			return null;
		}

		public bool IsAspectSupported(AspectType aspect)
		{
			return Array.IndexOf(SupportedAspects, aspect) != -1;
		}
	}
}
