/*
 * Rule priorities, numbered from System 3 down to Low 0.
 */
namespace Solrivex.Common.Flows
{
    public enum RulePriority
    {
        System = 3,
        High = 2,
        Medium = 1,
        Low = 0,
    }
}
