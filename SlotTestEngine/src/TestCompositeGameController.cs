/*
 * Composite controller that sets up the child controllers of a test game. The game controller is
 * built from the operation's game view. The top panel controller is taken ready-made from the
 * operation. Each of these views is added to the root node that the base passes in. On stop,
 * removing the composite's own view from its parent is marshalled onto the game thread before the
 * base shutdown runs.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Solrivex.Common.Controllers;
using Solrivex.Machines;
using Solrivex.Machines.Contests;
using Pulse;
using Pulse.Scene;

namespace SlotTestEngine
{
    internal class TestCompositeGameController : CompositeController<TestGameOperation>
    {
        public TestCompositeGameController(Node view, TestGameOperation operation, IControllerFactory controllerFactory)
            : base(view, operation, controllerFactory)
        {
        }

        public override IReadOnlyList<Type> ChildControllerTypes
        {
            get
            {
                return new Type[]
                    {
                        typeof (GameController),
                        typeof (ContestController),
                        typeof (ITopPanelController)
                    };
            }
        }

        protected override void OnStop()
        {
            ContextMarshaller.Marshal(
                View.Game.Platform.GameThreadEnvironment, 
                delegate
                {
                    RemoveGameViewFromParent();
                });

            base.OnStop();
        }

        protected override async Task<IController> InitCompositeChild(Type childType, Node root, TestGameOperation parameters)
        {
            if (childType == typeof(GameController))
            {
                var gameController = new GameController(
                    Operation.GameView, Operation);

                root.AddChild(gameController.View);

                return gameController;
            }

            if (childType == typeof(ITopPanelController))
            {
                var topPanelController = Operation.TopPanelController;

                root.AddChild(topPanelController.GetView());

                return topPanelController;
            }

            // Any other type, such as ContestController, is left to the base factory;
            // ConfigureAwait(false) lets the rest of the call continue on any thread.
            return await base.InitCompositeChild(childType, root, parameters)
                .ConfigureAwait(false);
        }

        void RemoveGameViewFromParent()
        {
            // A view with no parent, either never attached or already removed, needs nothing done.
            if (View.Parent != null)
            {
                View.Parent.RemoveChild(View, ComponentRemoveMode.DisposeParentlessScene);
            }
        }
        
    }
}
