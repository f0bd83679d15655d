/*
 * Handles touch phases; each call after Begin also receives the beginning touch.
 */
using Pulse.Events;

namespace Pulse.Input;

public interface ITouchListener
{
    void Begin(Touch begin);

    void Move(Touch begin, Touch move);

    void End(Touch begin, Touch up);

    void Cancel(Touch begin);
}
