/*
 * Three exception-handling choices; Pass is zero and so the default.
 */
namespace Solrivex.Common.Controllers
{
    public enum ExceptionHandlingRule
    {
        Pass,
        Ignore,
        Restart
    }
}
