/*
 * Instantiates a scene by name from the scene provider component kept in the message properties,
 * and attaches it as a child of the element resolved from ParentId. Each resolved parameter set
 * adds one scene. The optional ElementId renames the scene before it is attached, so it can later
 * be found by that id.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Components;
using MinigameEngine.Configuration;
using MinigameEngine.Utils;

namespace MinigameEngine.Execute.Executors
{
    public class LoadSceneExecutor : IterateExecutor
    {
        public LoadSceneExecutor(string parentId, string sceneName, string elementId)
            : base(new Dictionary<string, string>
                {
                    { ConfigConstants.ParentId, parentId },
                    { ConfigConstants.SceneName, sceneName },
                    { ConfigConstants.ElementId, elementId }
                })
        { }

        public LoadSceneExecutor(Dictionary<string, object> json)
            : this(
                json.GetValue<string>(ConfigConstants.ParentId, null),
                json.GetValue<string>(ConfigConstants.SceneName, null),
                json.GetValue<string>(ConfigConstants.ElementId, null)) { }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Load Scene Executor iterate play");
            // The provider is looked up under the fixed key sceneProvider, not under a configured
            // parameter.
            var spComponent = context.Message.Properties["sceneProvider"] as SceneProviderComponent;
            var parent = helper.GetElement(paramsList[ConfigConstants.ParentId]);
            var scene = spComponent.GetScene(paramsList[ConfigConstants.SceneName]);
            // ElementId is present only when it was configured, because the base class drops null
            // parameters before iteration.
            if (paramsList.ContainsKey(ConfigConstants.ElementId))
            {
                scene.Id = paramsList[ConfigConstants.ElementId];
            }
            MiniGameEngineTestLogger.AddTestLog("MGE: Load Scene Executor add scene " + scene.Id + " to parent " + parent.Id);
            // The child is added directly on the calling thread rather than through
            // AddSceneAsChild, and the returned task is already complete.
            parent.AddChild(scene);
            return Task.FromResult((object)null);
        }
    }
}
