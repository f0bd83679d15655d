/*
 * Moves icon nodes into a pay-table popup's view when the popup is built. It loads "icons.scene"
 * from the slot's "slot/machine.zip" content and moves that scene's "render" node under the view.
 * Then, for each icon index 0 to 29, it takes the icon nodes from either the icon resource
 * provider or the loaded scene. Each icon is detached from its current parent, optionally moved to
 * the origin and stripped of its effect, and attached under the view node whose id is "icon_N".
 * The loaded scene is disposed when the using block ends.
 */
using ReelEngine.DefaultGame.GameComponentsProviders;
using Pulse;
using Pulse.Scene;
using reelengine.pcl.src.DefaultGame.GameComponentsProviders;

namespace Solrivex.Machines.Slots.Common.Popups.Views
{
    public class AnimPayTablePopupView : PayTablePopupView
    {
        public AnimPayTablePopupView(ServiceContainer container, Node parent, Node view, bool useIconResourceProvider, bool clearEffects, bool resetPosition)
            : base(container, parent, view)
        {
            var iconResProvider = container.GetService<IIconResourceProvider>();

            // The scene is loaded even when useIconResourceProvider is true, because its "render"
            // node is moved into the view in both modes.
            using (var scene = container.GetService<ISlotContentManagerProvider>()
                .GetContentManagerByPath("slot/machine.zip").Load<Node>("icons.scene"))
            {
                if (scene != null)
                {
                    var iconRender = scene.FindById("render");
                    if (iconRender != null)
                    {
                        // The render node is detached from the loaded scene before it is added to
                        // the view, so it has one parent at a time.
                        iconRender.Parent.RemoveChild(iconRender);
                        view.AddChild(iconRender);
                    }
                }

                // Indices 0 through 29 are tried. An index is skipped when the source yields null
                // or the view has no "icon_N" node, so missing icons are left out without error.
                for (var i = 0; i < 30; ++i)
                {
                    // In scene mode, scene?. yields null when the scene did not load, and the null
                    // check below then skips that index.
                    var icons = useIconResourceProvider ?
                        iconResProvider.GetIconNodes($"icon_{i}") : 
                        scene?.FindAllById<Node>($"icon_{i}");

                    var iconTargetNode = view.FindById($"icon_{i}");
                    if (icons != null && iconTargetNode != null)
                    {
                        foreach (var icon in icons)
                        {
                            if (icon != null)
                            {
                                // An icon without a parent is added as is. Otherwise it is first
                                // removed from its source node, so it ends up under the target
                                // node only.
                                if (icon.Parent != null)
                                {
                                    icon.Parent.RemoveChild(icon);
                                }
                                
                                // When resetPosition is true, each icon is placed at its target
                                // node's origin instead of keeping the offset it had in its
                                // source.
                                if (resetPosition)
                                {
                                    icon.TransformModel.Position = Vector2D.Zero;
                                }

                                if (clearEffects)
                                {
                                    icon.Effect = null;
                                }

                                iconTargetNode.AddChild(icon);
                            }
                        }
                    }
                }
            }
        }
    }
}
