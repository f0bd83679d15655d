/*
 * Declares one read-only flag, IsHrr, that every game controller must expose.
 */
namespace Solrivex.Machines
{
    public interface IGameController
    {
        bool IsHrr { get; }
    }
}
