/*
 * Reports whether an action may be broken off.
 */
namespace Solrivex.Common.Flows
{
    public interface IBreakableAction
    {
        bool CanBreak { get; }
    } 
}
