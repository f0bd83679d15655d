/*
 * Wraps a downloaded popup scene in a node that implements IPiggyBankView. Buttons and text nodes
 * are looked up by id on every access instead of being cached. State changes are posted to the
 * game through MarshalAsync, and interface events are forwarded to the matching button's Clicked
 * event. SetPercentValues rewrites placeholder text in every text renderer of the scene.
 */
using System;
using Solrivex.Network.Api.Bonus.Dto;
using Pulse;
using Pulse.Components;
using Pulse.Events;
using Pulse.Scene;
using Solrivex.Common.Util;

namespace Solrivex.Features.PiggyBank.UI
{
    public class PiggyBankPurchaseContinueView : Node, IPiggyBankView
    {
        private readonly Node _downloadedScene;

        public PiggyBankPurchaseContinueView(Node downloadedScene) : base(downloadedScene.Game, downloadedScene.ContentManager)
        {
            _downloadedScene = downloadedScene;
            AddChild(downloadedScene);

            // Bounds and touch area are copied once at construction, so later changes to the
            // downloaded scene are not reflected here.
            BoundingRect = downloadedScene.BoundingRect;
            TouchableArea = downloadedScene.TouchableArea;
        }

        #region UI Views

        /// <summary>
        /// Every property searches on each read and nothing is cached, so callers that use a node
        /// repeatedly should keep the reference.
        /// </summary>
        public Node Content => Scene.BfSearch<Node>("Content");
        public ButtonNode Next => Scene.BfSearch<ButtonNode>("next");
        public ButtonNode Back => Scene.BfSearch<ButtonNode>("back");
        public ButtonNode PigBtn => Scene.BfSearch<ButtonNode>("PigBtn");
        /// <summary>
        /// These are searched within Content rather than the whole scene, so they depend on Content
        /// being found.
        /// </summary>
        public ButtonNode CloseInfoBtn => Content.BfSearch<ButtonNode>("CloseInfoBtn");
        public ButtonNode CloseBtn => Content.BfSearch<ButtonNode>("CloseBtn");
        public ButtonNode InfoBtn => Content.BfSearch<ButtonNode>("InfoBtn");
        public Node Page => Scene.BfSearch<Node>("page");
        /// <summary>
        /// The first child of the downloaded scene is treated as the root; the cast yields null
        /// when that child is not a Node.
        /// </summary>
        public Node SceneRoot => _downloadedScene.Children[0] as Node;
        public Node Scene => _downloadedScene.FindById("scene");
        /// <summary>
        /// The event is sent later through MarshalAsync, so the state change may not have happened
        /// yet when this method returns.
        /// </summary>
        public void scene_info() => Game.MarshalAsync(() => Scene.StateMachine.SendEvent(new ParamEvent<string>("info")));
        public void scene_default() => Game.MarshalAsync(() => Scene.StateMachine.SendEvent(new ParamEvent<string>("default")));
        public void page_page_0() => Game.MarshalAsync(() => Page.StateMachine.SendEvent(new ParamEvent<string>("page_0")));
        public void page_page_1_0() => Game.MarshalAsync(() => Page.StateMachine.SendEvent(new ParamEvent<string>("page_1_0")));
        public BitmapTextNode WinCounterText => Scene.BfSearch<BitmapTextNode>("winCounterText");

        public BitmapTextNode LoyaltyPoints => Content.BfSearch<BitmapTextNode>("LoyaltyPoints");

        public BitmapTextNode WinText => Content.BfSearch<BitmapTextNode>("winText");

        public ProgressBarNode PiggyProgress => Scene.BfSearch<ProgressBarNode>("PiggyProgress");

        public Node PiggyBankTouch => Scene.BfSearch<Node>("PiggyBankTouch");

        public Node FullIndicator => Scene.BfSearch<Node>("FullIndicator");

        public ButtonNode BuyBtn => Content.BfSearch<ButtonNode>("BuyBtn");
        
        #endregion

        #region Events

        /// <summary>
        /// Each add or remove repeats the button lookup, so a handler can only be removed while the
        /// same button is still findable.
        /// </summary>
        public event Action CloseInfoBtnClicked
        {
            add => CloseInfoBtn.Clicked += value;
            remove => CloseInfoBtn.Clicked -= value;
        }

        public event Action PigBtnClicked
        {
            add => PigBtn.Clicked += value;
            remove => PigBtn.Clicked -= value;
        }

        public event Action BuyBtnClicked
        {
            add => BuyBtn.Clicked += value;
            remove => BuyBtn.Clicked -= value;
        }

        public event Action CloseBtnClicked
        {
            add => CloseBtn.Clicked += value;
            remove => CloseBtn.Clicked -= value;
        }

        public event Action InfoBtnClicked
        {
            add => InfoBtn.Clicked += value;
            remove => InfoBtn.Clicked -= value;
        }

        public event Action nextClicked
        {
            add => Next.Clicked += value;
            remove => Next.Clicked -= value;
        }

        public event Action backClicked
        {
            add => Back.Clicked += value;
            remove => Back.Clicked -= value;
        }

        #endregion

        public void SetPercentValues(double? currentPercent, double? nextPercent)
        {
            // Placeholders are overwritten in place. After the first call the texts no longer
            // contain {field_0} or {field_1}, so a second call changes nothing.
            _downloadedScene.FindByType<TextRendererNode>().DoForEach(t => t.Text = ReplacePercentValues(t.Text, currentPercent, nextPercent));
        }

        private string ReplacePercentValues(string text, double? currentPercent, double? nextPercent)
        {
            var outText = text;
            if (currentPercent.HasValue)
            {
                // F0 rounds to a whole number; for example, 12.6 becomes "13".
                outText = outText.Replace("{field_0}", currentPercent.Value.ToString("F0"));
            }
            // A null value leaves its placeholder in the text unchanged.
            if (nextPercent.HasValue)
            {
                outText = outText.Replace("{field_1}", nextPercent.Value.ToString("F0"));
            }

            return outText;
        }
    }
}
