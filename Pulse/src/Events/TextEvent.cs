/*
 * Event carrying a text string supplied at construction.
 */
namespace Pulse.Events
{
    public class TextEvent : Event
    {
        public readonly string Text;

        public TextEvent (string newText)
        {
            Text = newText;
        }
    }
}
