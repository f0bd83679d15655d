/*
 * Lobby panel view for the Words feature. On each frame update it sends "hide" to the arrow
 * button, runs the base update and then notifies listeners through OnUpdate.
 */
using System;
using Solrivex.Common.Controllers;
using Solrivex.Common.Util;
using Solrivex.Common.View;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.FeaturePlugins.Words.ClientEvents;
using Solrivex.FeaturePlugins.Words.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsLobbyPanel: Words_panelViewBase, IWordsPanel
    {
        /// <summary>
        /// Starts with an empty handler, so the Invoke in Update needs no null check.
        /// </summary>
        public event Action OnUpdate = () => {};
        
        public WordsLobbyPanel(Node root) : base(root)
        {
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            ArrowBtn.SendEventIfNeeded("hide");
            base.Update(time, transformModel, customModels);
            OnUpdate.Invoke();
        }

        public void Hide()
        {
        }
    }
}
