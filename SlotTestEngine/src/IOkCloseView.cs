/*
 * Lets a view report OK and close button clicks through two events.
 */
using System;

namespace SlotTestEngine
{
    public interface IOkCloseView
    {
        event Action OkBtnClicked;
        event Action CloseBtnClicked;
    }
}
