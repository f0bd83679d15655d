/*
 * Lets a vertex type report the description of its layout.
 */
namespace Pulse.Graphics;

public interface IVertex
{
    VertexDescription GetDescription();
}
