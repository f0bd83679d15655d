// Small replacement of the MetroLog logging library, written from the project's callers.
namespace MetroLog
{
    /// <summary>
    /// Context of one write, handed to targets and layouts. The callers read nothing from it.
    /// </summary>
    public class LogWriteContext
    {
    }
}
