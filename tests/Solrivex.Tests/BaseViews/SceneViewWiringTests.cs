using Pulse.Scene;
using Solrivex.BaseViews.Popups;
using Solrivex.Common.View;
using Xunit;

namespace Solrivex.Tests.BaseViews
{
    /// <summary>
    /// A generated view over a scene tree: it finds its buttons by name and turns their clicks into
    /// its own events (NoMoreFriendsViewBase, the base of the "no more friends" popup).
    /// </summary>
    public class SceneViewWiringTests
    {
        internal static Node Scene(params string[] buttons)
        {
            var root = new Node(null, null) { Id = "root" };
            foreach (var name in buttons)
                root.AddChild(new ButtonNode(null, null) { Id = name });
            return root;
        }

        [Fact]
        public void ClickOnASceneButtonRaisesTheViewEventOfThatButtonOnly()
        {
            var root = Scene("OkBtn", "CloseBtn");
            var view = new NoMoreFriendsViewBase(root);
            int ok = 0, close = 0;
            view.OkBtnClicked += () => ok++;
            view.CloseBtnClicked += () => close++;

            root.BfSearch<ButtonNode>("CloseBtn").DoClick();

            Assert.Equal(0, ok);
            Assert.Equal(1, close);
        }

        [Fact]
        public void SceneWithoutANodeTheViewLooksUpFailsConstruction()
        {
            var root = Scene("OkBtn");

            var e = Assert.Throws<ViewVerificationException>(() => new NoMoreFriendsViewBase(root));
            Assert.Contains("_closeBtn", e.Message);
        }
    }
}
