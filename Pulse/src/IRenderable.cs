/*
 * Renders once per call, given the game time.
 */
namespace Pulse;

public interface IRenderable
{
    void Render(GameTime time);
}
