/*
 * A round component that reports whether sharing is selected.
 */
namespace MinigameEngine.Components
{
    using Execute;
    using Resources;

    public interface IShareComponent : IRoundComponent
    {
        bool IsShare { get; }
    }
}
