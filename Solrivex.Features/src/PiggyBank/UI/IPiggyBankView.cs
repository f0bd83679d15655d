/*
 * Declares the piggy bank screen: its root and scene nodes, text nodes for the counters, the touch
 * area, the full indicator and the buy button. Three calls switch the scene's states, and an event
 * is raised for each button, including next and back for paging.
 */
using System;
using Pulse.Scene;

namespace Solrivex.Features.PiggyBank.UI
{
    public interface IPiggyBankView
    {
        Node SceneRoot { get; }
        Node Scene { get; }
        void scene_info();
        void scene_default();
        void page_page_0();
        BitmapTextNode WinCounterText { get; }
        BitmapTextNode LoyaltyPoints { get; }
        BitmapTextNode WinText { get; }
        Node PiggyBankTouch { get; }
        Node FullIndicator { get; }
        ButtonNode BuyBtn { get; }
        event Action CloseInfoBtnClicked;
        event Action PigBtnClicked;
        event Action BuyBtnClicked;
        event Action CloseBtnClicked;
        event Action InfoBtnClicked;
        event Action nextClicked;
        event Action backClicked;
    }
}
