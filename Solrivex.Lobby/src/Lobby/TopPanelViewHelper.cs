/*
 * Wires a top panel view's touch and button events to behavior: tapping the progress bar toggles
 * an XP info popup, several buttons dismiss the piggy bank tooltip, and the invite button is
 * switched between states. The constructor subscribes the view handlers and Dispose removes them,
 * while Initialize and Deinitialize add and remove the progress bar handler and must be given the
 * same flag. Opening the info popup registers the panel on the navigation stack and adds an
 * outside-click filter to the scene root, and closing the popup undoes both. State reads and the
 * invite button updates run through ContextMarshaller on the view's Game.
 */
namespace Solrivex.Lobby.Lobby
{
    using System;
    using System.Linq;
    using System.Threading;
    using Autofac;
    using Solrivex.BaseViews;
    using Solrivex.BaseViews.Panels.Top;
    using Solrivex.Common.Services;
    using Solrivex.Common.Util;
    using Solrivex.Common.View;
    using Solrivex.Features.PiggyBank.ClientEvents;
    using Solrivex.Features.ShareSheet.Services;
    using Solrivex.Shared;
    using MetroLog;
    using Pulse;
    using Pulse.Events;
    using Pulse.Scene;
    using Pulse.Utils;

    public class TopPanelViewHelper
    {
        private readonly ITopPanelView _view;
        private readonly ITopPanel _panel;
        private readonly INavigationStack _navigationStack;
        /// <summary>
        /// Outside-click filters currently on the scene root, or null when none is set; removal
        /// swaps them out atomically.
        /// </summary>
        private ClickedOutsideEventFilter _eventFilterInfo;
        private ClickedOutsideEventFilter _eventFilterJackpot;
        private readonly IPiggyBankClientEvents _piggyBankClientEvents;
        private readonly IShareSheetService _shareSheetService;
        private readonly IClientProperties _clientProperties;
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger("TopPanel");

        /// <summary>
        /// Handlers are attached here at construction, so Dispose must run to detach them; the info
        /// node is made touchable so AcceptInfoTouch can receive its touches.
        /// </summary>
        public TopPanelViewHelper(
            ITopPanelView sceneRoot,
            ITopPanel panel,
            INavigationStack navigationStack,
            IClientProperties clientProperties,
            IShareSheetService shareSheetService,
            IPiggyBankClientEvents piggyBankClientEvents)
        {
            this._view = sceneRoot;
            this._panel = panel;
            this._navigationStack = navigationStack;
            this._shareSheetService = shareSheetService;
            this._clientProperties = clientProperties;

            this._view.Info.IsTouchable = true;
            this._view.Info.TouchEvent += this.AcceptInfoTouch;
            // The piggy bank touch area uses the shared NodeExtensions.AcceptTouch, not the
            // private AcceptTouch of this class.
            this._view.PiggyBankTouch.TouchEvent += NodeExtensions.AcceptTouch;

            this._piggyBankClientEvents = piggyBankClientEvents;
            this._view.CloseBtnClicked += this.OnCloseBtnClicked;
            this._view.PiggyBankBtnClicked += this.OnPiggyBankBtnClicked;
            this._view.TutorialBtnClicked += this.OnTutorialBtnClicked;
        }

        /// <summary>
        /// Both events start with empty delegates, so raising them needs no null check.
        /// </summary>
        public event Action XpProgressLongTouch = delegate { };

        public event Action XpProgressClicked = delegate { };

        /// <summary>
        /// The progress bar handler is attached only when the flag is true; Deinitialize must get
        /// the same flag, because with the default false it leaves the handler attached.
        /// </summary>
        public void Initialize(bool xpBarEnabled = false)
        {
            if (xpBarEnabled)
            {
               this._view.ProgressBarBtn.TouchEvent += this.XpProgess_Touch;
            }
        }

        public void Deinitialize(bool xpBarEnabled = false)
        {
            if (xpBarEnabled)
            {
                this._view.ProgressBarBtn.TouchEvent -= this.XpProgess_Touch;
            }
        }

        /// <summary>
        /// Touches on the info node are claimed only while its state machine is not in hide_info;
        /// while the popup is hidden, they are left unaccepted.
        /// </summary>
        private void AcceptInfoTouch(Node sender, AbstractTouchEvent e)
        {
            // The local holds the hidden state despite its name, so the negated check below means
            // the popup is showing.
            bool isInfoActive = this.IsInfoHidden();

            if (!isInfoActive)
            {
                this.AcceptTouch(sender, e);
            }
        }

        /// <summary>
        /// The state machine is read inside ContextMarshaller.Marshal on the view's Game, and the
        /// captured value is returned; if the delegate has not assigned it by then, the result is
        /// false.
        /// </summary>
        private bool IsInfoHidden()
        {
            bool res = false;
            ContextMarshaller.Marshal(this._view.Game, () =>
            {
                res = this._view.Info.StateMachine.GetActiveStates().Any(st => st.Id == "hide_info");
            });
            return res;
        }

        /// <summary>
        /// A touch is accepted only when it is not a cancel event and the sender is both not hidden
        /// and visible.
        /// </summary>
        private void AcceptTouch(Node sender, AbstractTouchEvent e)
        {
            if (!sender.Hidden && sender.Visible && !(e is CancelTouchEvent))
            {
                e.Accept();
            }
        }

        /// <summary>
        /// Hides the popup and removes its filter and navigation stack registration; this serves as
        /// the outside-click callback, the toggle-off path and the back key path.
        /// </summary>
        private void OnClickedOutsideXpInfo()
        {
            this._view.Info_hide_info_Sync(true);
            this.UnregisterOutsideClickListenerInfo();
        }

        /// <summary>
        /// Detaches only the handlers added in the constructor; the progress bar handler is removed
        /// by Deinitialize alone, and no outside-click filter is removed here.
        /// </summary>
        public void Dispose(bool disposing)
        {
            this._view.Info.TouchEvent -= this.AcceptInfoTouch;
            this._view.PiggyBankTouch.TouchEvent -= NodeExtensions.AcceptTouch;
            this._view.CloseBtnClicked -= this.OnCloseBtnClicked;
            this._view.PiggyBankBtnClicked -= this.OnPiggyBankBtnClicked;
            this._view.TutorialBtnClicked -= this.OnTutorialBtnClicked;
        }

        /// <summary>
        /// Any earlier info filter is removed first, so at most one sits on the root; then the
        /// panel is registered and a filter built from the handler and nodes is added.
        /// </summary>
        private void RegisterOutsideClickListenerInfo(Action clickedOutsideHandler, params Node[] nodes)
        {
            this.UnregisterOutsideClickListenerInfo();

            this._navigationStack.Register(this._panel);

            var eventFilter = new ClickedOutsideEventFilter(clickedOutsideHandler, nodes);
            this._eventFilterInfo = eventFilter;
            (this._panel as Node).GetRoot().EventFilters.Add(eventFilter);
        }

        /// <summary>
        /// The panel is unregistered even when no filter was set; Interlocked.Exchange hands the
        /// filter to one caller only, so it leaves the root at most once.
        /// </summary>
        private void UnregisterOutsideClickListenerInfo()
        {
            this._navigationStack.Unregister(this._panel);

            var eventFilter = Interlocked.Exchange(ref this._eventFilterInfo, null);
            if (eventFilter != null)
            {
                (this._panel as Node).GetRoot().EventFilters.Remove(eventFilter);
            }
        }

        /// <summary>
        /// Follows the same steps as the info variant, but with the jackpot field; both variants
        /// register the same panel on the navigation stack.
        /// </summary>
        private void RegisterOutsideClickListenerJackpot(Action clickedOutsideHandler, params Node[] nodes)
        {
            this.UnregisterOutsideClickListenerJackpot();

            this._navigationStack.Register(this._panel);

            var eventFilter = new ClickedOutsideEventFilter(clickedOutsideHandler, nodes);
            this._eventFilterJackpot = eventFilter;
            (this._panel as Node).GetRoot().EventFilters.Add(eventFilter);
        }

        private void UnregisterOutsideClickListenerJackpot()
        {
            this._navigationStack.Unregister(this._panel);

            var eventFilter = Interlocked.Exchange(ref this._eventFilterJackpot, null);
            if (eventFilter != null)
            {
                (this._panel as Node).GetRoot().EventFilters.Remove(eventFilter);
            }
        }

        /// <summary>
        /// Closes the XP info popup and the piggy bank tutorial tooltip if either is showing, and
        /// returns true whether or not anything was closed.
        /// </summary>
        public bool HandleBackKey()
        {
            if (!this.IsInfoHidden())
            {
                this.OnClickedOutsideXpInfo();
            }

            if (!this.IsPiggyBankTutorialHidden())
            {
                // Only the navigation stack registration is undone on this path; no filter field
                // is touched.
                this._navigationStack.Unregister(this._panel);
                this._view.PiggyBankBtn_tooltip_hide();
            }

            return true;
        }

        /// <summary>
        /// Hides the tooltip and records the tutorial close; the piggy bank and tutorial buttons
        /// below only hide it.
        /// </summary>
        protected void OnCloseBtnClicked()
        {
            this._view.PiggyBankBtn_tooltip_hide();
            this._piggyBankClientEvents.TrackPiggyBankTutorialClosed();
        }

        protected void OnPiggyBankBtnClicked()
        {
            this._view.PiggyBankBtn_tooltip_hide();
        }

        protected void OnTutorialBtnClicked()
        {
            this._view.PiggyBankBtn_tooltip_hide();
        }

        /// <summary>
        /// Starts as true (hidden) and becomes false when the tooltip_tutorial state is active.
        /// </summary>
        private bool IsPiggyBankTutorialHidden()
        {
            bool res = true;
            ContextMarshaller.Marshal(this._view.Game, () =>
            {
                res = !this._view.PiggyBankBtn.StateMachine.AnyActiveState("tooltip_tutorial");
            });
            return res;
        }

        /// <summary>
        /// The event name depends on share sheet support: dis when supported, dis_uwp otherwise;
        /// EnableInviteBtn does the same with up and up_uwp.
        /// </summary>
        public void DisableInviteBtn()
        {
            ContextMarshaller.Marshal(this._view.Game, () => 
            {
                this._view.InviteModeBtn.SendEvent(this._shareSheetService.ShareSheetSupported ? "dis" : "dis_uwp");
            });
        }

        public void EnableInviteBtn()
        {
            ContextMarshaller.Marshal(this._view.Game, () =>
            {
                this._view.InviteModeBtn.SendEvent(this._shareSheetService.ShareSheetSupported ? "up" : "up_uwp");
            });
        }

        /// <summary>
        /// Plays the XP boost button's promo animation when active, and its up state otherwise.
        /// </summary>
        public void SetExperienceBoosterAnim(bool active)
        {
            if (active)
            {
                this._view.XPBoostBtn_uppromo();
            }
            else
            {
                this._view.XPBoostBtn_up();
            }
        }

        /// <summary>
        /// A long touch raises XpProgressLongTouch without checking client properties; an up event
        /// toggles the popup only when features.xpInfo.enabled is true, which defaults to false
        /// when unset.
        /// </summary>
        public void XpProgess_Touch(Node sender, AbstractTouchEvent e)
        {
            if (e is LongTouchEvent)
            {
                this.XpProgressLongTouch();
            }

            if (e is UpEvent)
            {
                if (this._clientProperties.Get<bool>("features.xpInfo.enabled", false))
                {
                    bool infoHidden = this.IsInfoHidden();
                    // Opening raises XpProgressClicked, shows the popup, then registers a filter
                    // given the progress bar and info node, with OnClickedOutsideXpInfo as its
                    // callback.
                    if (infoHidden)
                    {
                        this.XpProgressClicked();
                        this._view.Info_show_info_Sync(true);
                        this.RegisterOutsideClickListenerInfo(this.OnClickedOutsideXpInfo, this._view.ProgressBar, this._view.Info);
                    }
                    else
                    {
                        // A tap while the popup is showing closes it through the same path as an
                        // outside click.
                        this.OnClickedOutsideXpInfo();
                    }
                }
            }
        }
    }
}
