/*
 * Preloader screen for a slot. It loads "scene.scene", sends UpdateProgress values to the scene's
 * first progress bar, and listens on the "listener" node for a string event "start", which raises
 * BtnSlotPressed. Finish sends "end" to a "teleport" node, if there is one, and waits for it.
 */
using System;
using System.Threading.Tasks;
using Solrivex.Common.Analytics;
using Solrivex.Common.Services;
using Pulse;
using Pulse.Content;
using Pulse.Events;
using Pulse.Scene;

namespace Solrivex.Machines
{
    public class Preloader : AbstractPreloader
    {
        private ProgressBarNode _progress;

        public event Action BtnSlotPressed = () => { };

        public Preloader(Game game, IContentManager contentManager) : base(game, contentManager)
        {
            
        }
        
        protected override void OnInitialize()
        {
            base.OnInitialize();

            var mainScene = ContentManager.Load<Node>("scene.scene");

            {
                // Takes the first ProgressBarNode found in the scene, and UpdateProgress writes to
                // it from then on.
                _progress = mainScene.FindByType<ProgressBarNode>()[0];
               
                // The scene is initialized before it is added under the preloader, so the FindById
                // lookups below can find its nodes.
                mainScene.Initialize();
                AddChild(mainScene);
            }
            
            {
                var btn = this.FindById<ButtonNode>("play_btn");
            }
            {
                var listener = this.FindById("listener");
                // The filter calls GameReady when the listener receives the event "start".
                listener.EventFilters.Add(new PreloaderEventFilter(GameReady));
            }
        }
        
        protected override void UpdateProgress(float value)
        {
            _progress.Numeric.Value = value;
        }

        private void GameReady()
        {
            BtnSlotPressed();
        }
        
        /// <summary>
        /// Without a "teleport" node this returns at once. With one, it sends "end" and waits a
        /// fixed 500 ms before returning.
        /// </summary>
        public async Task Finish()
        {
            var teleport = this.FindById("teleport");
            if (teleport != null)
            {
                teleport.StateMachine.SendEvent(new ParamEvent<string>("end"));
                await Task.Delay(500);
            }  
        }
        
        private class PreloaderEventFilter : IEventFilter
        {
            private readonly Action _callbackAction;
            public PreloaderEventFilter(Action callbackAction)
            {
                _callbackAction = callbackAction;
            }
            
            /// <summary>
            /// Reacts only to a ParamEvent&lt;string&gt; whose Param is "start". It returns false
            /// for every event.
            /// </summary>
            public bool FilterEvent(IEventListener listener, Event e)
            {
                var @event = e as ParamEvent<string>;
                if (@event != null)
                {
                    if (@event.Param.Equals("start")) _callbackAction();
                }
                return false;
            }
        }
    }
}
