/*
 * Looks up view info by resource path and scene, by Type, or by a Node type.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Common.View
{
	public interface IViewConfiguration
	{
		/// <summary>
		/// This overload returns the view's Type paired with its ViewInfo.
		/// </summary>
		KeyValuePair<Type, ViewInfo> GetViewInfo(string resourcePath, string sceneName);

		Type GetTypeBySceneName(string sceneName);

		ViewInfo GetViewInfo(Type viewType);

		/// <summary>
		/// TView must derive from Node; this overload looks up the info of that type.
		/// </summary>
		ViewInfo GetViewInfo<TView>() where TView : Node;
	}
}
