/*
 * Lists the graphics backends, including a Null backend.
 */
namespace Pulse.Graphics;

public enum RenderingApi
{
    Null,
    OpenGles2,
    OpenGles3,
    DirectX11
}
