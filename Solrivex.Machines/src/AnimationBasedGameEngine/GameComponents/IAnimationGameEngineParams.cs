/*
 * Groups the string ids an animation engine uses to find its slot, respin and icon placeholders,
 * its show, hide and idle animation or state names, and the id format strings for icon containers,
 * icons and icon stop states.
 */
namespace Solrivex.Machines.Slots.AnimationBasedGameEngine.GameComponents {
    public interface IAnimationGameEngineParams {
        string SlotPlaceholderId { get; }
        string RespinSlotPlaceholderId { get; }
        string IconPlaceholderId { get; }
        string ShowAnimName { get; }
        string HideAnimName { get; }
        string IdleStateName { get; }
        string IconContainerIdFormat { get; }
        string IconIdFormat { get; }
        string IconsStopEventTrackerId { get; }
        string IconStopStateFormat { get; }
    }
}
