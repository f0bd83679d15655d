/*
 * Adds a collapse placeholder node id and the collapse hide and show animation names to the base
 * animation engine params.
 */
namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents {
    public interface ICollapseAnimationGameEngineParams : IAnimationGameEngineParams {
        string CollapsePlaceholderNodeId { get; }
        string CollapseHideAnimName { get; }
        string CollapseShowAnimName { get; }
    }
}
