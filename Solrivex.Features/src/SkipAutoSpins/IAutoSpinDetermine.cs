/*
 * Answers with a bool whether auto spin is in effect.
 */
namespace Solrivex.Features.SkipAutoSpins
{
    public interface IAutoSpinDetermine
    {
        bool IsAutoSpin();
    }
}
