/*
 * Wraps the buy feature popup scene. The constructor finds its buttons by id and forwards each
 * Clicked to a matching event for a controller to subscribe to. The text setters write formatted
 * bet, free spin count and price into every text node with the given id. The Enable methods move a
 * button's state machine between up and dis. ShowBuyPopup and ShowEmptyBuyPopup restart the Modes
 * node and send it show or show_unavailable.
 */
using System;
using System.Collections.Generic;
using Solrivex.Machines.Slots.Common;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.Util;
using System.Collections.Concurrent;

namespace Solrivex.Machines.Slots.GameComponentsProviders.BuyFeature
{
    public class BuyFeaturePopupView<T> : BaseSlotPopupView<T> where T : IBuyFeaturePopupController
    {
        // приватные и защищенные
        protected Node _popupNode;
        protected ButtonNode _btnBetUp;
        protected ButtonNode _btnBetDown;
        protected ButtonNode _btnFsCountUp;
        protected ButtonNode _btnFsCountDown;        
        protected ButtonNode _closeBtn;
        protected ButtonNode _okBtn;

        // публичные
        public override string PopupId
        {
            get
            {
                return SlotPopups.BuyFeature;
            }
        }

        /// <summary>
        /// Each event starts with an empty handler, so the forwarding lambdas invoke it without a
        /// null check even when nothing has subscribed.
        /// </summary>
        public event System.Action BuySpins = () => { };
        public event System.Action BetUp = () => { };
        public event System.Action BetDown = () => { };
        public event System.Action FsUp = () => { };
        public event System.Action FsDown = () => { };
        public event System.Action CloseClicked = () => { };
        public event System.Action OkClicked = () => { };

        public BuyFeaturePopupView(Node parent, Node view) : base(parent, view)
        {
            _popupNode = view.FindById("Modes");

            // Each lookup is dereferenced at once, so the scene must contain betNext, betBack,
            // fsNext, fsBack, CloseBtn and okBtn.
            _btnBetUp = view.FindById<ButtonNode>("betNext");
            _btnBetUp.Clicked += () => BetUp.Invoke();

            _btnBetDown = view.FindById<ButtonNode>("betBack");
            _btnBetDown.Clicked += () => BetDown.Invoke();

            _btnFsCountUp = view.FindById<ButtonNode>("fsNext");
            _btnFsCountUp.Clicked += () => FsUp.Invoke();

            _btnFsCountDown = view.FindById<ButtonNode>("fsBack");
            _btnFsCountDown.Clicked += () => FsDown.Invoke();

            _closeBtn = view.FindById<ButtonNode>("CloseBtn");
            _closeBtn.Clicked += () => CloseClicked.Invoke();

            _okBtn = view.FindById<ButtonNode>("okBtn");
            _okBtn.Clicked += () => OkClicked.Invoke();

            // Several buy buttons may share the id buyBtn; every non-null match raises the same
            // BuySpins event.
            List<AbstractButtonNode> buyButtons = view.FindAllById<AbstractButtonNode>("buyBtn");
            foreach (var button in buyButtons)
            {
                if (button != null)
                {
                    button.Clicked += () => BuySpins?.Invoke();
                }
            }
        }

        public void SetBetText(double value)
        {
            // Text nodes are searched on every call rather than cached, so every node currently
            // carrying this id receives the value.
            List<BitmapTextNode> betTexts = _view.FindAllById<BitmapTextNode>("betTExt");
            if (betTexts != null)
            {
                foreach (var betText in betTexts)
                {
                    betText.Text = NumberFormatter.Format(value);
                }
            }
        }

        public void SetFsCountText(int value)
        {
            List<BitmapTextNode> fsTexts = _view.FindAllById<BitmapTextNode>("fsTExt");
            if (fsTexts != null)
            {
                foreach (var fsText in fsTexts)
                {
                    fsText.Text = NumberFormatter.Format(value);
                }
            }
        }

        public void SetPriceText(string value)
        {
            List<BitmapTextNode> priceText = _view.FindAllById<BitmapTextNode>("priceText");
            if (priceText != null)
            {
                foreach (var priceLabel in priceText)
                {
                    priceLabel.Text = value;
                }
            }
        }

        public void EnableBetUp(bool enable)
        {
            _btnBetUp.StateMachine.SendEvent(new ParamEvent<string>(enable ? "up" : "dis"));
        }

        public void EnableBetDown(bool enable)
        {
            _btnBetDown.StateMachine.SendEvent(new ParamEvent<string>(enable ? "up" : "dis"));
        }

        public void EnableCountFsUp(bool enable)
        {
            _btnFsCountUp.StateMachine.SendEvent(new ParamEvent<string>(enable ? "up" : "dis"));
        }

        public void EnableCountFsDown(bool enable)
        {
            _btnFsCountDown.StateMachine.SendEvent(new ParamEvent<string>(enable ? "up" : "dis"));
        }

        public void ShowBuyPopup()
        {
            // Restarting first means the show event is handled from the initial state, not from
            // whatever state an earlier opening left behind.
            _popupNode.RestartStateMachine();
            _popupNode.StateMachine.SendEvent(new ParamEvent<string>("show"));

            // Both down buttons start disabled on each opening. Nothing here re-enables them, so
            // they stay disabled until EnableBetDown or EnableCountFsDown is called with true.
            EnableBetDown(false);
            EnableCountFsDown(false);
        }

        public void ShowEmptyBuyPopup()
        {
            // Unlike ShowBuyPopup, this leaves the button states as they were.
            _popupNode.RestartStateMachine();
            _popupNode.StateMachine.SendEvent(new ParamEvent<string>("show_unavailable"));
        }
    }
}
