/*
 * Back key choices; CloseContext is declared first, so it is the default.
 */
namespace Solrivex.Common.Operations 
{
    public enum BackKeyHandlingStrategy
    {
        CloseContext,
        Ignore
    }
}
