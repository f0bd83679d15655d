/*
 * Contract for the wheel popup view. It raises one event per button, with separate paid variants
 * for close and info, plus TimeEnded. It also exposes the text and node fields a presenter fills,
 * such as PriceTxt, CoinsTxt and MultiplierTxt. The parameterless methods switch the spin button,
 * lamps, sounds and win display into named states, and the spin-button states come in both paid
 * and free forms.
 */
using System;

namespace Solrivex.FeaturePlugins.WheelOfWins.UI
{
    using Pulse.Scene;

    public interface IWheelOfWinsView
    {
        event Action spinBtnClicked;
        event Action closeBtnClicked;
        event Action returnBtnClicked;
        event Action closePaidBtnClicked;
        event Action infoBtnClicked;
        event Action infoPaidBtnClicked;

        void fillTheWheelController_fillTheWheelController_show();

        ButtonNode SpinBtn { get; }

        BitmapTextNode CounterValue { get; }

        Node WheelSegments { get; }

        Node WheelType { get; }

        BitmapTextNode PriceTxt { get; }

        BitmapTextNode CoinsTxt { get; }

        void multiplierArrowController_multiplierArrowController_hide();

        BitmapTextNode MultiplierTxt { get; }

        void Modes_show_paid();

        void spinBtn_upPaid();

        void spinBtn_up();

        void spinBtn_dis();

        void spinBtn_upToUpPaid();

        Node PrizeControllerboosterHolder { get; }

        /// <summary>
        /// The marshal default is declared on the interface. A call made through IWheelOfWinsView
        /// that leaves out the argument therefore passes true, whatever default the implementing
        /// class declares; the same holds for the collectibles booster method.
        /// </summary>
        void prizeController_coins_booster_Sync(bool marshal = true);

        BitmapTextNode PrizeControlleramount { get; }

        Node CollectiblesControllerboosterHolder { get; }

        BitmapTextNode CollectiblesControlleramount { get; }

        Node CollectiblesController { get; }

        void spinSound_spinSound_play();

        void paidLamps_paidLamps_spin();

        void spinSound_spinSound_off();

        void paidLamps_paidLamps_win();

        void sectorWin_win();

        void sectorWin_no_win();

        void bgSound_bgSound_off();

        void bgSound_bgSound_on();

        void spinBtn_dis_paid();

        Node Wheel { get; }

        event Action TimeEnded;

        void collectiblesController_collectiblesController_booster_Sync(bool marshal = true);
    }
}
