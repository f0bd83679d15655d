/*
 * Loads win movie scenes on demand and caches them by win name. Each name maps to a content path,
 * and the scene file is loaded from that path's content manager. The loaded node is then stored
 * under every name that shares the path. Deinitialize disposes the cached nodes before the base
 * cleanup.
 */
using Pulse;
using Pulse.Content;
using Pulse.Scene;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.Utils;
using System.Collections.Generic;
using System.Linq;

namespace Solrivex.Machines.Slots.GameComponentsProviders
{
    public class WinMovieSceneProvider :  GameComponentProvider
    {
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private readonly Dictionary<string, Node> _winMovieScenes = new Dictionary<string, Node>();
        private readonly Dictionary<string, string> _winMovies;
        private readonly string _winSceneName;

        public WinMovieSceneProvider(ServiceContainer container, Dictionary<string, string> winMovies, string winSceneName = "scene_mobile.scene") : base(container)
        {
            _winMovies = winMovies;
            _winSceneName = winSceneName;
            _slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
        }

        /// <summary>
        /// Returns null when the name is unknown, when no content manager exists for its path, or
        /// when loading gives null. None of these results are cached, so a later call tries again.
        /// </summary>
        public Node GetWinMovieScene(string winName)
        {
            if (_winMovieScenes.ContainsKey(winName))
            {
                return _winMovieScenes[winName];
            }

            if (_winMovies.ContainsKey(winName))
            {
                var contentManager = _slotContentManagerProvider.GetContentManagerByPath(_winMovies[winName]);
                if (contentManager != null)
                {
                    var scene = contentManager.Load<Node>(_winSceneName);
                    if (scene != null)
                    {
                        // For example, if "big" and "mega" map to one path, asking for "big" also
                        // caches the scene under "mega", and both names share one node.
                        var winMovieScenes = _winMovies.Where(m => m.Value == _winMovies[winName])
                            .Select(m => m.Key);

                        foreach (var mapsName in winMovieScenes)
                        {
                            _winMovieScenes.Add(mapsName, scene);
                        }
                        return scene;
                    }
                }
            }
            return null;
        }

        protected override void Deinitialize()
        {
            _winMovieScenes.ForEach(s => s.Value.Dispose());

            base.Deinitialize();
        }
    }
}
