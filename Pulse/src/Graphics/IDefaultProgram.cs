/*
 * A shader program taking color, four adjustment factors in one call, mask parameters and a
 * texture fix vector.
 */
namespace Pulse.Graphics;

public interface IDefaultProgram : IProgram
{
    ColorF Color { set; }

    void SetParams(float brightness, float contrast, float saturation, float hue);

    MaskParameters MaskParameters { set; }

    Vector2D TexFixVector { set; }
}
