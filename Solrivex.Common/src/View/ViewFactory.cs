/*
 * Builds views by loading a scene root node and handing it to the Autofac container as the view's
 * first constructor argument. Scene lookup goes through ViewInfo from the view configuration,
 * applying resource path substitutions and a content manager chosen from that info. The display
 * configuration picks the best aspect, and the orientation configuration decides on portrait
 * variants and rotation.
 */
using System;
using System.Collections.Generic;
using Autofac;
using Solrivex.Common.Resources;
using Solrivex.Common.Services;
using Solrivex.Shared.Utils;
using MetroLog;
using Pulse;
using Pulse.Scene;
using Pulse.Content;
using Solrivex.Common.Util;
using Seq = System.Collections.Generic.IEnumerable<Autofac.Core.Parameter>;
namespace Solrivex.Common.View
{
	public class ViewFactory : IViewFactory
	{
		private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger(typeof(ViewFactory));
		private readonly ILifetimeScope _lifetimeScope;
		private readonly IResourceManager _resourceManager;
		private readonly IViewConfiguration _viewConfiguration;
		private readonly IClientProperties _clientProperties;
		private readonly IDisplayConfiguration _displayConfiguration;
		private readonly IOrientationConfiguration _orientationConfiguration;
		/// <summary>
		/// Maps a configured resource path to the path actually loaded; it is consulted each time
		/// view info is looked up.
		/// </summary>
		private Dictionary<string, string> _resourceSubstitutions = new Dictionary<string, string>();

		public ViewFactory(ILifetimeScope lifetimeScope, IResourceManager resourceManager,
			IViewConfiguration viewConfiguration, IClientProperties clientProperties,
			IDisplayConfiguration displayConfiguration,
			IOrientationConfiguration orientationConfiguration)
		{
			_lifetimeScope = lifetimeScope;
			_resourceManager = resourceManager;
			_viewConfiguration = viewConfiguration;
			_clientProperties = clientProperties;
			_displayConfiguration = displayConfiguration;
			_orientationConfiguration = orientationConfiguration;
		}

		/// <summary>
		/// Merges into the existing map; a key already present is overwritten by the new value.
		/// </summary>
		public void AddResourceSubstitutions(Dictionary<string, string> substitutions)
		{
			foreach (var substitution in substitutions)
			{
				_resourceSubstitutions[substitution.Key] = substitution.Value;
			}
		}

		public TView CreateView<TView>(string sceneName = null) where TView : Node
		{
			// Shared.TimeMeter times the whole creation and its callback logs the view type with
			// the elapsed milliseconds; a null result passes through the cast.
			using (new Shared.TimeMeter(new Action<TimeSpan>(t => Log.Debug($">> Created View { typeof(TView).Name } {t.TotalMilliseconds}"))))
			{
				return (TView)CreateView(typeof(TView), sceneName);
			}
		}

		public Node CreateView(Type viewType, string sceneName = null)
		{
			var viewDescriptionAttribute = _viewConfiguration.GetViewInfo(viewType);
			// Types without view info are resolved from the container with no parameters and no
			// scene.
			if (viewDescriptionAttribute != null)
			{
				if (_resourceSubstitutions.ContainsKey(viewDescriptionAttribute.ResourcePath))
				{
					// The substituted path is written back into the ViewInfo object, so anything
					// that later reads its ResourcePath sees the substitute.
					viewDescriptionAttribute.ResourcePath = _resourceSubstitutions[viewDescriptionAttribute.ResourcePath];				
				}
				// Scene load failures throw from here, outside the try, so only failures in
				// resolving the view itself become a warning and a null result.
				var node = CreateRootScene(viewDescriptionAttribute, viewType, sceneName);
				try
				{
					// The loaded node fills constructor parameter 0 of the view.
					var view = (Node)_lifetimeScope.Resolve(viewType, new PositionalParameter(0, node));
					return view;
				}
				catch (Exception ex)
				{
					Log.Warn($"Can't create {viewDescriptionAttribute.ToString()}");
					return null;
				}
			}
			return (Node)_lifetimeScope.Resolve(viewType);
		}

		public ViewInfo GetViewInfo<TView>() where TView : Node
		{
			var viewDescriptionAttribute = _viewConfiguration.GetViewInfo(typeof(TView));
			if (viewDescriptionAttribute != null)
			{
				if(_resourceSubstitutions.ContainsKey(viewDescriptionAttribute.ResourcePath))
				{
					viewDescriptionAttribute.ResourcePath = _resourceSubstitutions[viewDescriptionAttribute.ResourcePath];				
				}
				return viewDescriptionAttribute;
			}
			return null;
		}

		/// <summary>
		/// Expects TView to have view info, because the result of GetViewInfo is passed straight to
		/// CreateRootScene, which reads its members.
		/// </summary>
		public Node CreateRootSceneByViewType<TView>(string sceneName = null, bool useRootContentManager = false) where TView : Node
		{
			return CreateRootScene(GetViewInfo<TView>(), typeof(TView), sceneName, useRootContentManager);
		}

		public Node CreateRootScene(ViewInfo viewInfo, Type viewType = null, string sceneName = null, bool useRootContentManager = false)
		{
			// With a root content manager, the child manager at the resource path is used;
			// otherwise the resource manager's manager for that path is used.
			// useRootContentManager swaps in the root manager itself.
			var rcm = viewInfo.RootContentManager != null ? viewInfo.RootContentManager.GetByPath(viewInfo.ResourcePath) : _resourceManager.GetContentManager(viewInfo.ResourcePath);
			if (useRootContentManager && viewInfo.RootContentManager != null)
			{
				rcm = viewInfo.RootContentManager;
			}
			var bestAspectType = _displayConfiguration.SelectBestAspect(viewInfo);
			var node = LoadSceneRoot(rcm, viewInfo, sceneName, bestAspectType);
			// LoadSceneRoot returns null for a missing content manager or when no scene loaded,
			// and that null becomes an exception naming the view type, path, base scene and
			// aspect.
			if (node == null)
				throw new Exception($"Error loading {(viewType != null ? viewType.Name : "")}. ResourcePath={viewInfo.ResourcePath}; BaseSceneName={viewInfo.BaseSceneName}; Aspect={bestAspectType.GetDescription()}");
			return node;
		}

		private Node LoadSceneRoot(IContentManager contentManager, ViewInfo viewInfo, string sceneName, AspectType aspect)
		{
			if(contentManager == null)  return null;
			// Example: base scene Lobby with 16x9 supported gives Lobby16x9.scene, while an
			// explicit sceneName such as Menu gives Menu.scene whatever the aspect.
			var sceneFileName = viewInfo.GetSceneNameForAspect(aspect);
			if (sceneName != null)
			{
				sceneFileName = sceneName + ".scene";
			}
			Node node = null;
			if (_orientationConfiguration.IsPortrait)
			{
				// In portrait the "_vertical" variant is tried first, of the explicit sceneName when
				// one is given, else of the base scene.
				node = contentManager.Load<Node>((sceneName ?? viewInfo.BaseSceneName) + "_vertical" + ".scene");
			}
			if (node == null)
			{
				// Exceptions from this load are swallowed and leave node null so the fallback
				// below can run; the vertical load and the fallback load are not wrapped.
				try
				{
					node = contentManager.Load<Node>(sceneFileName);
				}
				catch (Exception ex)
				{
				}
			}
			// Logs the name that was tried even when that load failed.
			Log.Debug($"Loaded {sceneFileName} from {viewInfo.ResourcePath}");
			// Falls back to the aspect-free scene, which is BaseSceneName plus .scene when
			// Undefined is among the supported aspects; an explicit sceneName is retried under the
			// same name.
			if (node == null && aspect != AspectType.Undefined)
			{
				sceneFileName = viewInfo.GetSceneNameForAspect(AspectType.Undefined);
				if (sceneName != null)
				{
					sceneFileName = sceneName + ".scene";
				}
				node = contentManager.Load<Node>(sceneFileName);
			}
			if (_orientationConfiguration.IsPortrait)
			{
				// Rotation turns the scene by -90 degrees about its centre, places it at that
				// centre and shrinks it to 90 percent. Example: bounds of 1920 by 1080 give origin
				// and position (960, 540).
				if (_orientationConfiguration.NeedRotate(viewInfo.ResourcePath, viewInfo.BaseSceneName) && node != null)
				{
					node.TransformModel.Angle = -90;
					node.TransformModel.Origin = new Vector2D(node.BoundingRect.Width / 2, node.BoundingRect.Height / 2);
					node.TransformModel.Position = new Vector2D(node.BoundingRect.Width / 2, node.BoundingRect.Height / 2);
					node.TransformModel.Scale = new Vector2D(node.TransformModel.Scale.X * .9f, node.TransformModel.Scale.Y * .9f);
				}
			}
			return node;
		}


	}
}
