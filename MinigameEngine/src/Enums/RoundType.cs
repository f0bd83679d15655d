/*
 * The kinds of round: Scene, Popup or Animation.
 */
namespace MinigameEngine.Enums
{
    public enum RoundType
    {
        Scene,

        Popup,
        
        Animation
    }
}
