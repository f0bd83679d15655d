/*
 * Declares how scene nodes are built as views from a generic or runtime type, with an optional
 * scene hint and a root content manager flag.
 */
using System;
using System.Collections.Generic;
using Pulse.Scene;

namespace Solrivex.Common.View
{
    public interface IViewFactory
    {
        TView CreateView<TView>(string sceneHint = null) where TView : Node;

        /// <summary>
        /// This non-generic overload returns the base Node type, for view types known only at
        /// runtime.
        /// </summary>
        Node CreateView(Type viewType, string sceneHint = null);

        Node CreateRootScene(ViewInfo viewInfo, Type viewType, string sceneHint = null, bool useRootContentManager = false);

        void AddResourceSubstitutions(Dictionary<string, string> substitutions);

        ViewInfo GetViewInfo<TView>() where TView : Node;

        Node CreateRootSceneByViewType<TView>(string sceneName = null, bool useRootContentManager = false) where TView : Node;
    }
}
