/*
 * View for the Words end popup, built from a scene root; it keeps the Words manager and client
 * properties it is given.
 */
using Solrivex.Common.Services;
using Solrivex.Common.Util;
using Solrivex.FeaturePlugins.Words.BaseViews;
using Solrivex.FeaturePlugins.Words.Services;
using Pulse;
using Pulse.Scene;

namespace Solrivex.FeaturePlugins.Words.UI
{
    public class WordsEndView: WordsPopupsPopupEndViewBase
    {
        private readonly IWordsManager _featureManager;
        private readonly IClientProperties _clientProperties;

        public WordsEndView(Node root, IWordsManager featureManager, IClientProperties clientProperties) : base(root)
        {
            _featureManager = featureManager;
            _clientProperties = clientProperties;
        }
        /// <summary>
        /// Adds nothing to the frame update and hands the whole update to the base view.
        /// </summary>
        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
                base.Update(time, transformModel, customModels);
        }
    }
}
