/*
 * Changes the scene tree around the element resolved from ElementId, once per resolved parameter
 * set, according to the node operation fixed at construction. Relocate detaches the element
 * without disposing it and attaches it under the element from DestinationElementId. Remove
 * detaches and disposes the element, RemoveAllChildren disposes its children, and SyncVideoStart
 * does nothing here. Every branch completes synchronously.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using MinigameEngine.Configuration;
using MinigameEngine.Enums;
using MinigameEngine.Resources;
using MinigameEngine.Utils;
using Pulse;

namespace MinigameEngine.Execute.Executors
{
    public class NodeExecutor : IterateExecutor
    {
        private readonly NodeOperation _nodeOperation;

        public NodeExecutor(string elementId, string destinationElementId, NodeOperation nodeOperation)
            : base(new Dictionary<string, string>
                {
                    { ConfigConstants.ElementId, elementId },
                    { ConfigConstants.DestinationElementId, destinationElementId }
                })
        {
            _nodeOperation = nodeOperation;
        }

        /// <summary>
        /// The operation defaults to Relocate when the configuration does not name one.
        /// </summary>
        public NodeExecutor(Dictionary<string, object> json)
            : this(
                json.GetValue<string>(ConfigConstants.ElementId, null),
                json.GetValue<string>(ConfigConstants.DestinationElementId, null),
                json.GetValue(ConfigConstants.NodeOperation, NodeOperation.Relocate)) { }

        public override Task IteratePlay(IMessageContext context, Dictionary<string, string> paramsList, ExecuteHelper helper, CancellationToken token)
        {
            MiniGameEngineTestLogger.AddTestLog("MGE: Node Executor iterate play");
            var element = helper.GetElement(paramsList[ConfigConstants.ElementId]);

            switch (_nodeOperation)
            {
                case NodeOperation.Relocate:
                    // Remove mode keeps the element alive so it can be re-added under the
                    // destination. An element without a parent is simply attached.
                    if (element.Parent != null)
                    {
                        element.Parent.RemoveChild(element, ComponentRemoveMode.Remove);
                    }
                    helper.GetElement(paramsList[ConfigConstants.DestinationElementId]).AddChild(element);
                    break;
                case NodeOperation.Remove:
                    if (element.Parent != null)
                    {
                        // Dispose mode ends the element's life. An element with no parent is left
                        // untouched.
                        element.Parent.RemoveChild(element, ComponentRemoveMode.Dispose);
                    }
                    break;
                case NodeOperation.RemoveAllChildren:
                    element.RemoveAllChildren(ComponentRemoveMode.Dispose);
                    break;
                case NodeOperation.SyncVideoStart:
                    break;
            }

            return Task.FromResult((object)null);
        }
    }
}
