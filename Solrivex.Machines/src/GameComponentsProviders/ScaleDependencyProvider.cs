/*
 * Reports the scale of a named node found under the game node at construction, falling back to (1,
 * 1) when no node with that Id was found.
 */
using Pulse;
using Pulse.Scene;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class ScaleDependencyProvider
    {
        private readonly Node _machineScaleNode;

        public Vector2D CurrentMachineScale => _machineScaleNode != null
            ? _machineScaleNode.TransformModel.Scale
            : new Vector2D(1, 1);

        public ScaleDependencyProvider(ServiceContainer container, string machineScaleNodeId)
        {
            _machineScaleNode = container.GetService<ISlotGame>().GameNode
                .FindById(machineScaleNodeId);
        }
    }
}
