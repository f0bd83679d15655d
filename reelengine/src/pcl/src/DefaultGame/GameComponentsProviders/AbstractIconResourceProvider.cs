/*
 * Base for game components that supply icons as lists of scene nodes. It keeps two hierarchic
 * content managers, one for icon content and one for additional content, and exposes them to
 * subclasses. The public getters for plain and blurred icons only forward to the abstract LoadIcon
 * and LoadBluredIcon, so subclasses decide how an icon id maps to nodes; GetIconNodes can be
 * overridden, GetBlurIconNodes cannot. Collecting dependencies, by named nodes or by node type, is
 * also left to subclasses, which fill the list the caller passes in.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.GameComponentsProviders;
using Node = Pulse.Scene.Node;

namespace reelengine.pcl.src.DefaultGame.GameComponentsProviders
{
      public abstract class AbstractIconResourceProvider : ReelEngine.DefaultGame.GameComponentsProviders.GameComponentProvider, IIconResourceProvider, IDisposable
      {
            protected IHierarchicContentManager IconsContentManager { get; private set; }
            protected IHierarchicContentManager AdditionalContentManager { get; private set; }

            protected AbstractIconResourceProvider(ServiceContainer container, IHierarchicContentManager iconsContentManager, IHierarchicContentManager additionalContentManager) : base(container)
            {
                  IconsContentManager = iconsContentManager;
                  AdditionalContentManager = additionalContentManager;
            }

            public virtual List<Node> GetIconNodes(string iconId)
            {
                  return LoadIcon(iconId);
            }

            public List<Node> GetBlurIconNodes(string iconId)
            {
                  return LoadBluredIcon(iconId);
            }

            public abstract void CollectIconsDependency(List<Node> dependencies, params string[] dependencyNode);
            public abstract void CollectIconsDependencyByType<T>(List<Node> dependencies) where T : Node;

            protected abstract List<Node> LoadIcon(string iconId);

            protected abstract List<Node> LoadBluredIcon(string iconId);
      }
}
