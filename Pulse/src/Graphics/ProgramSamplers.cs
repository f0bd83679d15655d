/*
 * Fixed sampler slot numbers 0 to 7, one per texture input; the extra textures take slots 5 to 7.
 */
namespace Pulse.Graphics;

public static class ProgramSamplers
{
    public const int Texture1Sampler = 0;
    public const int MaskSampler = 1;
    public const int USampler = 2;
    public const int VSampler = 3;
    public const int ASampler = 4;
    public const int Texture2Sampler = 5;
    public const int Texture3Sampler = 6;
    public const int Texture4Sampler = 7;
}
