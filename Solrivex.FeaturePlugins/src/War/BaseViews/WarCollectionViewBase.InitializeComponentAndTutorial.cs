/*
 * Binds this view's fields to named nodes under a root scene node, then offers methods that send
 * named string events to the state machines of the _modes and _tutorial nodes. InitializeComponent
 * must run first, since every event method dereferences _modes or _tutorial. Each event has a
 * plain form that sends through ContextMarshaller.MarshalAsync with Game. It also has a _Sync form
 * that uses ContextMarshaller.Marshal by default, or sends directly when marshal is false.
 */
using Solrivex.Common;
using Solrivex.Common.Logging;
using Solrivex.Common.View;
using Pulse;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.War.BaseViews
{
    public partial class WarCollectionViewBase : Node
    {
        /// <summary>
        /// Stores root, then looks up every other node under _modes, except text and amount nodes,
        /// which are looked up under their own controller. That is why the same child name, such as
        /// "prizeTxt", gives a different node per controller. The first failed lookup throws
        /// ViewVerificationException and stops here, so fields after it stay unassigned and the
        /// back button gets no Clicked handler, because that handler is attached only after all
        /// lookups succeed.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            _root = root;
            _modes = _root.BfSearch<Node>("Modes");
            if (_modes == null) throw new ViewVerificationException("Can not find field _modes");
            _tutorial = _modes.BfSearch<Node>("tutorial");
            if (_tutorial == null) throw new ViewVerificationException("Can not find field _tutorial");
            _prizeController_Spades = _modes.BfSearch<Node>("prizeController_Spades");
            if (_prizeController_Spades == null) throw new ViewVerificationException("Can not find field _prizeController_Spades");
            _prizeController_SpadesprizeTxt = _prizeController_Spades.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_SpadesprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_SpadesprizeTxt");
            _prizeController_Clubs = _modes.BfSearch<Node>("prizeController_Clubs");
            if (_prizeController_Clubs == null) throw new ViewVerificationException("Can not find field _prizeController_Clubs");
            _prizeController_ClubsprizeTxt = _prizeController_Clubs.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_ClubsprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_ClubsprizeTxt");
            _prizeController_Hearts = _modes.BfSearch<Node>("prizeController_Hearts");
            if (_prizeController_Hearts == null) throw new ViewVerificationException("Can not find field _prizeController_Hearts");
            _prizeController_HeartsprizeTxt = _prizeController_Hearts.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_HeartsprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_HeartsprizeTxt");
            _prizeController_Diamonds = _modes.BfSearch<Node>("prizeController_Diamonds");
            if (_prizeController_Diamonds == null) throw new ViewVerificationException("Can not find field _prizeController_Diamonds");
            _prizeController_DiamondsprizeTxt = _prizeController_Diamonds.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_DiamondsprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_DiamondsprizeTxt");
            _prizeController_A = _modes.BfSearch<Node>("prizeController_A");
            if (_prizeController_A == null) throw new ViewVerificationException("Can not find field _prizeController_A");
            _prizeController_AprizeTxt = _prizeController_A.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_AprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_AprizeTxt");
            _prizeController_K = _modes.BfSearch<Node>("prizeController_K");
            if (_prizeController_K == null) throw new ViewVerificationException("Can not find field _prizeController_K");
            _prizeController_KprizeTxt = _prizeController_K.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_KprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_KprizeTxt");
            _prizeController_Q = _modes.BfSearch<Node>("prizeController_Q");
            if (_prizeController_Q == null) throw new ViewVerificationException("Can not find field _prizeController_Q");
            _prizeController_QprizeTxt = _prizeController_Q.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_QprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_QprizeTxt");
            _prizeController_J = _modes.BfSearch<Node>("prizeController_J");
            if (_prizeController_J == null) throw new ViewVerificationException("Can not find field _prizeController_J");
            _prizeController_JprizeTxt = _prizeController_J.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_JprizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_JprizeTxt");
            _prizeController_10 = _modes.BfSearch<Node>("prizeController_10");
            if (_prizeController_10 == null) throw new ViewVerificationException("Can not find field _prizeController_10");
            _prizeController_10prizeTxt = _prizeController_10.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_10prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_10prizeTxt");
            _prizeController_9 = _modes.BfSearch<Node>("prizeController_9");
            if (_prizeController_9 == null) throw new ViewVerificationException("Can not find field _prizeController_9");
            _prizeController_9prizeTxt = _prizeController_9.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_9prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_9prizeTxt");
            _prizeController_8 = _modes.BfSearch<Node>("prizeController_8");
            if (_prizeController_8 == null) throw new ViewVerificationException("Can not find field _prizeController_8");
            _prizeController_8prizeTxt = _prizeController_8.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_8prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_8prizeTxt");
            _prizeController_7 = _modes.BfSearch<Node>("prizeController_7");
            if (_prizeController_7 == null) throw new ViewVerificationException("Can not find field _prizeController_7");
            _prizeController_7prizeTxt = _prizeController_7.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_7prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_7prizeTxt");
            _prizeController_6 = _modes.BfSearch<Node>("prizeController_6");
            if (_prizeController_6 == null) throw new ViewVerificationException("Can not find field _prizeController_6");
            _prizeController_6prizeTxt = _prizeController_6.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_6prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_6prizeTxt");
            _prizeController_5 = _modes.BfSearch<Node>("prizeController_5");
            if (_prizeController_5 == null) throw new ViewVerificationException("Can not find field _prizeController_5");
            _prizeController_5prizeTxt = _prizeController_5.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_5prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_5prizeTxt");
            _prizeController_4 = _modes.BfSearch<Node>("prizeController_4");
            if (_prizeController_4 == null) throw new ViewVerificationException("Can not find field _prizeController_4");
            _prizeController_4prizeTxt = _prizeController_4.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_4prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_4prizeTxt");
            _prizeController_3 = _modes.BfSearch<Node>("prizeController_3");
            if (_prizeController_3 == null) throw new ViewVerificationException("Can not find field _prizeController_3");
            _prizeController_3prizeTxt = _prizeController_3.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_3prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_3prizeTxt");
            _prizeController_2 = _modes.BfSearch<Node>("prizeController_2");
            if (_prizeController_2 == null) throw new ViewVerificationException("Can not find field _prizeController_2");
            _prizeController_2prizeTxt = _prizeController_2.BfSearch<BitmapTextNode>("prizeTxt");
            if (_prizeController_2prizeTxt == null) throw new ViewVerificationException("Can not find field _prizeController_2prizeTxt");
            _diamonds_A = _modes.BfSearch<Node>("Diamonds_A");
            if (_diamonds_A == null) throw new ViewVerificationException("Can not find field _diamonds_A");
            _diamonds_6 = _modes.BfSearch<Node>("Diamonds_6");
            if (_diamonds_6 == null) throw new ViewVerificationException("Can not find field _diamonds_6");
            _diamonds_3 = _modes.BfSearch<Node>("Diamonds_3");
            if (_diamonds_3 == null) throw new ViewVerificationException("Can not find field _diamonds_3");
            _diamonds_4 = _modes.BfSearch<Node>("Diamonds_4");
            if (_diamonds_4 == null) throw new ViewVerificationException("Can not find field _diamonds_4");
            _diamonds_J = _modes.BfSearch<Node>("Diamonds_J");
            if (_diamonds_J == null) throw new ViewVerificationException("Can not find field _diamonds_J");
            _diamonds_7 = _modes.BfSearch<Node>("Diamonds_7");
            if (_diamonds_7 == null) throw new ViewVerificationException("Can not find field _diamonds_7");
            _diamonds_8 = _modes.BfSearch<Node>("Diamonds_8");
            if (_diamonds_8 == null) throw new ViewVerificationException("Can not find field _diamonds_8");
            _diamonds_9 = _modes.BfSearch<Node>("Diamonds_9");
            if (_diamonds_9 == null) throw new ViewVerificationException("Can not find field _diamonds_9");
            _diamonds_10 = _modes.BfSearch<Node>("Diamonds_10");
            if (_diamonds_10 == null) throw new ViewVerificationException("Can not find field _diamonds_10");
            _diamonds_5 = _modes.BfSearch<Node>("Diamonds_5");
            if (_diamonds_5 == null) throw new ViewVerificationException("Can not find field _diamonds_5");
            _diamonds_Q = _modes.BfSearch<Node>("Diamonds_Q");
            if (_diamonds_Q == null) throw new ViewVerificationException("Can not find field _diamonds_Q");
            _diamonds_K = _modes.BfSearch<Node>("Diamonds_K");
            if (_diamonds_K == null) throw new ViewVerificationException("Can not find field _diamonds_K");
            _diamonds_2 = _modes.BfSearch<Node>("Diamonds_2");
            if (_diamonds_2 == null) throw new ViewVerificationException("Can not find field _diamonds_2");
            _spades_A = _modes.BfSearch<Node>("Spades_A");
            if (_spades_A == null) throw new ViewVerificationException("Can not find field _spades_A");
            _spades_K = _modes.BfSearch<Node>("Spades_K");
            if (_spades_K == null) throw new ViewVerificationException("Can not find field _spades_K");
            _spades_Q = _modes.BfSearch<Node>("Spades_Q");
            if (_spades_Q == null) throw new ViewVerificationException("Can not find field _spades_Q");
            _spades_J = _modes.BfSearch<Node>("Spades_J");
            if (_spades_J == null) throw new ViewVerificationException("Can not find field _spades_J");
            _spades_10 = _modes.BfSearch<Node>("Spades_10");
            if (_spades_10 == null) throw new ViewVerificationException("Can not find field _spades_10");
            _spades_9 = _modes.BfSearch<Node>("Spades_9");
            if (_spades_9 == null) throw new ViewVerificationException("Can not find field _spades_9");
            _spades_8 = _modes.BfSearch<Node>("Spades_8");
            if (_spades_8 == null) throw new ViewVerificationException("Can not find field _spades_8");
            _spades_7 = _modes.BfSearch<Node>("Spades_7");
            if (_spades_7 == null) throw new ViewVerificationException("Can not find field _spades_7");
            _spades_6 = _modes.BfSearch<Node>("Spades_6");
            if (_spades_6 == null) throw new ViewVerificationException("Can not find field _spades_6");
            _spades_5 = _modes.BfSearch<Node>("Spades_5");
            if (_spades_5 == null) throw new ViewVerificationException("Can not find field _spades_5");
            _spades_4 = _modes.BfSearch<Node>("Spades_4");
            if (_spades_4 == null) throw new ViewVerificationException("Can not find field _spades_4");
            _spades_3 = _modes.BfSearch<Node>("Spades_3");
            if (_spades_3 == null) throw new ViewVerificationException("Can not find field _spades_3");
            _spades_2 = _modes.BfSearch<Node>("Spades_2");
            if (_spades_2 == null) throw new ViewVerificationException("Can not find field _spades_2");
            _clubs_A = _modes.BfSearch<Node>("Clubs_A");
            if (_clubs_A == null) throw new ViewVerificationException("Can not find field _clubs_A");
            _clubs_3 = _modes.BfSearch<Node>("Clubs_3");
            if (_clubs_3 == null) throw new ViewVerificationException("Can not find field _clubs_3");
            _clubs_4 = _modes.BfSearch<Node>("Clubs_4");
            if (_clubs_4 == null) throw new ViewVerificationException("Can not find field _clubs_4");
            _clubs_5 = _modes.BfSearch<Node>("Clubs_5");
            if (_clubs_5 == null) throw new ViewVerificationException("Can not find field _clubs_5");
            _clubs_6 = _modes.BfSearch<Node>("Clubs_6");
            if (_clubs_6 == null) throw new ViewVerificationException("Can not find field _clubs_6");
            _clubs_7 = _modes.BfSearch<Node>("Clubs_7");
            if (_clubs_7 == null) throw new ViewVerificationException("Can not find field _clubs_7");
            _clubs_8 = _modes.BfSearch<Node>("Clubs_8");
            if (_clubs_8 == null) throw new ViewVerificationException("Can not find field _clubs_8");
            _clubs_9 = _modes.BfSearch<Node>("Clubs_9");
            if (_clubs_9 == null) throw new ViewVerificationException("Can not find field _clubs_9");
            _clubs_10 = _modes.BfSearch<Node>("Clubs_10");
            if (_clubs_10 == null) throw new ViewVerificationException("Can not find field _clubs_10");
            _clubs_J = _modes.BfSearch<Node>("Clubs_J");
            if (_clubs_J == null) throw new ViewVerificationException("Can not find field _clubs_J");
            _clubs_Q = _modes.BfSearch<Node>("Clubs_Q");
            if (_clubs_Q == null) throw new ViewVerificationException("Can not find field _clubs_Q");
            _clubs_K = _modes.BfSearch<Node>("Clubs_K");
            if (_clubs_K == null) throw new ViewVerificationException("Can not find field _clubs_K");
            _clubs_2 = _modes.BfSearch<Node>("Clubs_2");
            if (_clubs_2 == null) throw new ViewVerificationException("Can not find field _clubs_2");
            _hearts_A = _modes.BfSearch<Node>("Hearts_A");
            if (_hearts_A == null) throw new ViewVerificationException("Can not find field _hearts_A");
            _hearts_3 = _modes.BfSearch<Node>("Hearts_3");
            if (_hearts_3 == null) throw new ViewVerificationException("Can not find field _hearts_3");
            _hearts_4 = _modes.BfSearch<Node>("Hearts_4");
            if (_hearts_4 == null) throw new ViewVerificationException("Can not find field _hearts_4");
            _hearts_5 = _modes.BfSearch<Node>("Hearts_5");
            if (_hearts_5 == null) throw new ViewVerificationException("Can not find field _hearts_5");
            _hearts_6 = _modes.BfSearch<Node>("Hearts_6");
            if (_hearts_6 == null) throw new ViewVerificationException("Can not find field _hearts_6");
            _hearts_7 = _modes.BfSearch<Node>("Hearts_7");
            if (_hearts_7 == null) throw new ViewVerificationException("Can not find field _hearts_7");
            _hearts_8 = _modes.BfSearch<Node>("Hearts_8");
            if (_hearts_8 == null) throw new ViewVerificationException("Can not find field _hearts_8");
            _hearts_9 = _modes.BfSearch<Node>("Hearts_9");
            if (_hearts_9 == null) throw new ViewVerificationException("Can not find field _hearts_9");
            _hearts_J = _modes.BfSearch<Node>("Hearts_J");
            if (_hearts_J == null) throw new ViewVerificationException("Can not find field _hearts_J");
            _hearts_Q = _modes.BfSearch<Node>("Hearts_Q");
            if (_hearts_Q == null) throw new ViewVerificationException("Can not find field _hearts_Q");
            _hearts_10 = _modes.BfSearch<Node>("Hearts_10");
            if (_hearts_10 == null) throw new ViewVerificationException("Can not find field _hearts_10");
            _hearts_K = _modes.BfSearch<Node>("Hearts_K");
            if (_hearts_K == null) throw new ViewVerificationException("Can not find field _hearts_K");
            _hearts_2 = _modes.BfSearch<Node>("Hearts_2");
            if (_hearts_2 == null) throw new ViewVerificationException("Can not find field _hearts_2");
            _lblController = _modes.BfSearch<Node>("lblController");
            if (_lblController == null) throw new ViewVerificationException("Can not find field _lblController");
            _backBtn = _modes.BfSearch<ButtonNode>("backBtn");
            if (_backBtn == null) throw new ViewVerificationException("Can not find field _backBtn");
            _grandPrizeController = _modes.BfSearch<Node>("grandPrizeController");
            if (_grandPrizeController == null) throw new ViewVerificationException("Can not find field _grandPrizeController");
            _explosionFXController = _grandPrizeController.BfSearch<Node>("explosionFXController");
            if (_explosionFXController == null) throw new ViewVerificationException("Can not find field _explosionFXController");
            _boosterHolder_0 = _grandPrizeController.BfSearch<Node>("boosterHolder_0");
            if (_boosterHolder_0 == null) throw new ViewVerificationException("Can not find field _boosterHolder_0");
            _boosterHolder_0amount = _boosterHolder_0.BfSearch<BitmapTextNode>("amount");
            if (_boosterHolder_0amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_0amount");
            _boosterHolder_1 = _grandPrizeController.BfSearch<Node>("boosterHolder_1");
            if (_boosterHolder_1 == null) throw new ViewVerificationException("Can not find field _boosterHolder_1");
            _boosterHolder_1amount = _boosterHolder_1.BfSearch<BitmapTextNode>("amount");
            if (_boosterHolder_1amount == null) throw new ViewVerificationException("Can not find field _boosterHolder_1amount");
            _grandPrizeTxt = _grandPrizeController.BfSearch<BitmapTextNode>("grandPrizeTxt");
            if (_grandPrizeTxt == null) throw new ViewVerificationException("Can not find field _grandPrizeTxt");
            _backBtn.Clicked += OnbackBtnClicked;
        }

        public void Modes_hide()
        {
            Log.Info("Sending event Modes hide");
            // The lambda reads _modes when it runs under Game's context, not when this method is
            // called.
            ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
        }

        public void Modes_hide_Sync(bool marshal = true)
        {
            // Passing false skips both the Log.Info line and ContextMarshaller, and calls
            // SendEvent on the calling thread.
            if (marshal)
            {
                Log.Info("Sending event Modes hide");
                // Uses Marshal rather than MarshalAsync, which is the only difference from
                // Modes_hide.
                ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("hide")));
                return;
            }

            // This direct path writes no log entry, unlike every marshalled path.
            _modes.StateMachine.SendEvent(new ParamEvent<string>("hide"));
        }

        public void Modes_show()
        {
            Log.Info("Sending event Modes show");
            ContextMarshaller.MarshalAsync(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
        }

        public void Modes_show_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event Modes show");
                ContextMarshaller.Marshal(Game, () => this._modes.StateMachine.SendEvent(new ParamEvent<string>("show")));
                return;
            }

            _modes.StateMachine.SendEvent(new ParamEvent<string>("show"));
        }

        public void tutorial_tutorial_9()
        {
            Log.Info("Sending event tutorial tutorial_9");
            // Tutorial steps go to the _tutorial node's state machine, not to _modes.
            ContextMarshaller.MarshalAsync(Game, () => this._tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
        }

        public void tutorial_tutorial_9_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_9");
                ContextMarshaller.Marshal(Game, () => this._tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9")));
                return;
            }

            _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_9"));
        }

        public void tutorial_tutorial_8()
        {
            Log.Info("Sending event tutorial tutorial_8");
            ContextMarshaller.MarshalAsync(Game, () => this._tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
        }

        public void tutorial_tutorial_8_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_8");
                ContextMarshaller.Marshal(Game, () => this._tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8")));
                return;
            }

            _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_8"));
        }

        public void tutorial_tutorial_10_end()
        {
            Log.Info("Sending event tutorial tutorial_10_end");
            ContextMarshaller.MarshalAsync(Game, () => this._tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end")));
        }

        public void tutorial_tutorial_10_end_Sync(bool marshal = true)
        {
            if (marshal)
            {
                Log.Info("Sending event tutorial tutorial_10_end");
                ContextMarshaller.Marshal(Game, () => this._tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end")));
                return;
            }

            _tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10_end"));
        }

        public void tutorial_tutorial_10()
        {
            // The log text matches the event name "tutorial_10" sent on the next line.
            Log.Info("Sending event tutorial tutorial_10");
            ContextMarshaller.MarshalAsync(Game, () => this._tutorial.StateMachine.SendEvent(new ParamEvent<string>("tutorial_10")));
        }
    }
}
