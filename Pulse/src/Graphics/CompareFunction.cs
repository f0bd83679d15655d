/*
 * Lists comparison tests, running from Never through the relational tests to Always.
 */
namespace Pulse.Graphics;

public enum CompareFunction
{
    Never,
    Less,
    LessOrEqual,
    Greater,
    GreaterOrEqual,
    Equal,
    NotEqual,
    Always
}
