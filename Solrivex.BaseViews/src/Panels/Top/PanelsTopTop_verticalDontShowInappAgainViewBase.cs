/*
 * Wraps a scene root as a view node. During construction it finds a "light" child and a
 * "MarketingContainer" beneath it, and throws ViewVerificationException if either is absent. The
 * public light methods send "anim" or "empty" to the light node's state machine, either through
 * ContextMarshaller or directly.
 */
using Solrivex.Common.View;
using MetroLog;
using Pulse;
using Pulse.Events;
using Pulse.Scene;
using System;

namespace Solrivex.BaseViews.Panels.Top
{
    public class PanelsTopTop_verticalDontShowInappAgainViewBase : Node
    {
        private static readonly ILogger Log = LogManagerFactory.DefaultLogManager.GetLogger<PanelsTopTop_verticalDontShowInappAgainViewBase>();

        /// <summary>
        /// _root is the node passed to the constructor; InitializeComponent assigns _light and
        /// _marketingContainer, and both are non-null once the constructor returns.
        /// </summary>
        protected Node _root;
        protected Node _light;
        protected Node _marketingContainer;

        public Node SceneRoot
        {
            get
            {
                return this._root;
            }
        }
        public Node Light
        {
            get
            {
                return this._light;
            }
        }
        public Node MarketingContainer
        {
            get
            {
                return this._marketingContainer;
            }
        }

        /// <summary>
        /// Takes Game and ContentManager from root and copies its BoundingRect, then adds root as a
        /// child before the lookups run; if a lookup throws, root is already attached.
        /// </summary>
        public PanelsTopTop_verticalDontShowInappAgainViewBase(
      Node root) : base(root.Game, root.ContentManager)
        {
            PanelsTopTop_verticalDontShowInappAgainViewBase.Log.Trace("Constructor");
            this.BoundingRect = root.BoundingRect;
            base.AddChild(root);
            this.InitializeComponent(root);
        }

        protected override void OnInitialize()
        {
            PanelsTopTop_verticalDontShowInappAgainViewBase.Log.Trace(nameof(OnInitialize));
            base.OnInitialize();
        }

        protected override void OnDeinitialize()
        {
            PanelsTopTop_verticalDontShowInappAgainViewBase.Log.Trace(nameof(OnDeinitialize));
            base.OnDeinitialize();
        }

        /// <summary>
        /// Searches for MarketingContainer under light rather than under root, so a
        /// MarketingContainer outside the light node is not found.
        /// </summary>
        private void InitializeComponent(Node root)
        {
            this._root = root;
            this._light = this._root.BfSearch<Node>("light");
            if (this._light == null)
                throw new ViewVerificationException("Can not find field _light");
            this._marketingContainer = this._light.BfSearch<Node>("MarketingContainer");
            if (this._marketingContainer != null)
                return;
            throw new ViewVerificationException("Can not find field _marketingContainer");
        }

        /// <summary>
        /// Logs, then passes the send to ContextMarshaller.MarshalAsync with this view's Game.
        /// </summary>
        public void light_anim()
        {
            PanelsTopTop_verticalDontShowInappAgainViewBase.Log.Info("Sending event light anim");
            ContextMarshaller.MarshalAsync(this.Game, new Action(() => this._light.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
        }

        /// <summary>
        /// With marshal false, SendEvent runs directly on the caller and nothing is logged.
        /// </summary>
        public void light_anim_Sync(bool marshal = true)
        {
            if (marshal)
            {
                PanelsTopTop_verticalDontShowInappAgainViewBase.Log.Info("Sending event light anim");
                ContextMarshaller.Marshal(this.Game, new Action(() => this._light.StateMachine.SendEvent(new ParamEvent<string>("anim"))));
            }
            else
            {
                this._light.StateMachine.SendEvent(new ParamEvent<string>("anim"));
            }
        }

        public void light_empty()
        {
            PanelsTopTop_verticalDontShowInappAgainViewBase.Log.Info("Sending event light empty");
            ContextMarshaller.MarshalAsync(this.Game, new Action(() => this._light.StateMachine.SendEvent(new ParamEvent<string>("empty"))));
        }

        public void light_empty_Sync(bool marshal = true)
        {
            if (marshal)
            {
                PanelsTopTop_verticalDontShowInappAgainViewBase.Log.Info("Sending event light empty");
                ContextMarshaller.Marshal(this.Game, new Action(() => this._light.StateMachine.SendEvent(new ParamEvent<string>("empty"))));
            }
            else
            {
                this._light.StateMachine.SendEvent(new ParamEvent<string>("empty"));
            }
        }

        /// <summary>
        /// These private handlers send the same events straight to _light, with no marshalling or
        /// logging.
        /// </summary>
        private void LightStateAnim_animActionStart()
        {
            this._light.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        private void LightStateAnim_animActionEnd()
        {
            this._light.StateMachine.SendEvent(new ParamEvent<string>("anim"));
        }

        private void LightStateEmpty_emptyActionStart()
        {
            this._light.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }

        private void LightStateEmpty_emptyActionEnd()
        {
            this._light.StateMachine.SendEvent(new ParamEvent<string>("empty"));
        }
    }
}
