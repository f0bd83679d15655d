/*
 * Node that owns an audio player and keeps it in step with the node. Loop and volume are pushed
 * onto the player, and the inherited world volume is applied on every Update. A monitoring frame
 * pulse pauses and resumes playback. Play and Stop, also exposed through the method map, start and
 * stop that monitoring. Deinitialization stops and disposes the player, and Dispose unhooks the
 * pulse handlers.
 */
using Pulse.AudioPlayers;
using Pulse.Components;
using Pulse.Content;

namespace Pulse.Scene
{
    public class SoundPlayerNode : SoundModelNode
    {
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());
        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        /// <summary>
        /// Serves as this node's Pulser; its pause and resume events are forwarded to the player.
        /// </summary>
        private readonly MonitorFramePulse _framePulse;
        private readonly ComponentLifeMode _mode;
        private AbstractPlayer _player;

        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        protected static MethodMap RegisterMethods(MethodMap map)
        {
            map.Register<SoundPlayerNode>("Play", o => o.Play());
            map.Register<SoundPlayerNode>("Stop", o => o.Stop());

            return Node.RegisterMethods(map);
        }

        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            // Loop defaults to false. Volume and the base Node entries are then added by the
            // chained RegisterProperties calls.
            map.Register<SoundPlayerNode, bool>(
                "Loop",
                (o, v) => o.Loop = v,
                o => o.Loop,
                false); ;

            return SoundModelNode.RegisterProperties(map);
        }

        /// <summary>
        /// Kept on the node so a value set before any player exists is applied when Player is
        /// assigned.
        /// </summary>
        private bool _loop;

        protected SoundPlayerNode(Game game, IContentManager contentManager, ComponentLifeMode mode) :
            base(game, contentManager)
        {
            _mode = mode;
            _framePulse = new MonitorFramePulse(game);
            _framePulse.PausePulsate += OnPausePulse;
            _framePulse.ResumePulsate += OnResumePulse;
            this.Pulser = _framePulse;
        }

        public AbstractPlayer Player
        {
            get { return _player; }
            set
            {
                _player = value;
                if (_player != null)
                {
                    // Copies the local Volume, not the world volume; the next Update replaces it
                    // with WorldVolume.
                    _player.Volume = this.SoundModel.Volume;
                    _player.Looping = Loop;
                }
            }
        }

        public bool Loop
        {
            get { return _loop; }
            set
            {
                if (_player != null) _player.Looping = value;
                _loop = value;
            }
        }

        public override void Update(GameTime time, TransformModel transformModel, ModelCollection customModels)
        {
            base.Update(time, transformModel, customModels);

            // The world volume is already the local volume times the inherited volume, for
            // example 0.5 * 0.8 = 0.4.
            if (_player != null) _player.Volume = this.SoundModel.WorldVolume;
        }

        public void Play()
        {
            // Pause and resume monitoring is started here only in Auto mode; Stop ends monitoring
            // whatever the mode.
            if (_mode == ComponentLifeMode.Auto) _framePulse.StartMonitor();

            if (_player != null) _player.Play();
        }

        public void Stop()
        {
            if (_player != null) _player.Stop();

            _framePulse.StopMonitor();
        }

        private void OnPausePulse()
        {
            if (_player != null) _player.Pause();
        }

        private void OnResumePulse()
        {
            if (_player != null) _player.Resume();
        }

        protected override void OnDeinitialize()
        {
            base.OnDeinitialize();

            // Stops playback and monitoring before the player is disposed.
            Stop();

            if (_player != null) _player.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            // Unhooks the forwarding handlers, so a pulse raised after disposal no longer reaches
            // this node or its player.
            _framePulse.PausePulsate -= OnPausePulse;
            _framePulse.ResumePulsate -= OnResumePulse;
        }
    }
}
