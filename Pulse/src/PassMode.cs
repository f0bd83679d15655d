/*
 * Tells whether something runs a single time or repeats.
 */
namespace Pulse;

public enum PassMode
{
    Once,
    Repeat
}
