/*
 * Test lobby scene. It loads a main scene, takes the IconBtn out of each of eight icon scenes,
 * places the buttons 250 units apart in a ScrollNode under "ScrollingArea", and raises GameClicked
 * when any icon is pressed. The lobby owns its content manager and disposes it along with itself.
 */
using System;
using System.Collections.Generic;
using Pulse;
using Pulse.Content;
using Pulse.Scene;

namespace Solrivex.Machines
{
    public class Lobby : Node
    {
        /// <summary>
        /// Starts as an empty action, so IconOnClicked can invoke it even when no handler has been
        /// assigned.
        /// </summary>
        public Action GameClicked = () => { };

        public Lobby(Game game, IContentManager contentManager) : base(game, contentManager)
        {
        }

        protected override void OnInitialize()
        {
            base.OnInitialize();

            var mainScene = ContentManager.Load<Node>("scene4x3.scene");

            var buttons = new List<Node>();

            for (int i = 0; i < 8; i++)
                buttons.Add(ContentManager.Load<Node>("sceneIcon.scene"));
            
            var scroll = new ScrollNode(Game, new Size(2100, 400) );
            scroll.BoundingRect = new Rectangle(0, 0, 1000, 1000);
            
            var parent = mainScene.FindById("ScrollingArea");

            // Each button is removed from its icon scene before it is added to the scroll. Button
            // i is moved i*250 along x, so the eight buttons sit at offsets 0 to 1750.
            for (int i = 0; i < 8; i++)
            {
                var btn = buttons[i].FindById<ButtonNode>("IconBtn");
                buttons[i].RemoveChild(btn);

                btn.Clicked += IconOnClicked;
                btn.TransformModel.Position += new Vector2D(i * 250, 0);
                scroll.AddContent(btn);
            }
            parent.AddChild(scroll);
            // The scroll is attached before the main scene is initialized, so it is part of the
            // tree when initialization runs.
            mainScene.Initialize();
            AddChild(mainScene);
        }

        protected void IconOnClicked()
        {
            GameClicked.Invoke();
        }

        /// <summary>
        /// The content manager is disposed only on an explicit dispose, and after the base node has
        /// been disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                ContentManager.Dispose();
            }
        }
    }
}
