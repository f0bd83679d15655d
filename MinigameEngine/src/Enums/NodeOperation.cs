/*
 * Names the operations that can be applied to scene nodes.
 */
namespace MinigameEngine.Enums
{
    public enum NodeOperation
    {
        Relocate,

        Remove,

        RemoveAllChildren,

        SyncVideoStart
    }
}
