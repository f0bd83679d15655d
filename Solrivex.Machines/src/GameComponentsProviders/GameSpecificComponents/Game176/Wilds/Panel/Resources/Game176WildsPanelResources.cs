/*
 * Resolves the nodes of a wilds panel from the game's scene and wraps them. The scene must already
 * hold them when the constructor runs. Five numbered wild holders, an advance holder and a credit
 * holder are built under one root node. Each holder finds its empty-place node three levels above
 * itself and a center node inside itself. Icons are loaded through the slot content manager and
 * attached to a holder as its second child, and EmptyPlace drives a state machine between shadow
 * states.
 */
using System.Collections.Generic;
using System.Linq;
using Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Constants;
using Pulse;
using Pulse.Scene;
using ReelEngine;
using ReelEngine.DefaultGame.GameComponentsProviders;
using reelengine.pcl;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game176.Wilds.Panel.Resources
{
    /// <summary>
    /// Looks up the panel's scene nodes once. Holder nodes are found by id, with suffixes 0 to 4.
    /// </summary>
    public class Game176WildsPanelResources : IGame176WildsPanelResources
    {
        private readonly ISlotContentManagerProvider _slotContentManagerProvider;
        private const string HolderIdTemplate = "wild_feature_holder_{0}";
        private const string SpecialHolderIdTemplate = "special_wild_feature_holder_{0}";

        private const string FeatureIconIdTemplate = "icon_{0}_feature.scene";

        private const string RootNodeId = "wild_feature";
        public Node Root { get; }
        public int HolderCount => 5;

        private List<WildHolder> Holders=new List<WildHolder>();

        public Game176WildsPanelResources(ServiceContainer serviceContainer)
        {
            _slotContentManagerProvider = serviceContainer.GetService<ISlotContentManagerProvider>();
            var slotGame = serviceContainer.GetService<ISlotGame>();
            var gameNode = slotGame.GameNode;

            Root = gameNode.FindById(RootNodeId);
            // Holders are added in position order, so list index equals the id suffix, which
            // FeatureHolder and EmptyPlace rely on.
            for (int position = 0; position < HolderCount; position++)
            {
                Holders.Add(new WildHolder(Root.FindById(string.Format(HolderIdTemplate, position))));
            }

            // Both special holders use the special template, suffix 0 for advance and 1 for
            // credit. Their empty places use the overridden template, e.g.
            // "special_wild_feature_holder_1" gives "empty_special_place_1".
            AdvanceHolder = new SpecialWildHolder(Root.FindById(string.Format(SpecialHolderIdTemplate, 0)));
            CreditHolder = new CreditHolder(Root.FindById(string.Format(SpecialHolderIdTemplate, 1)));
        }


        public CreditHolder CreditHolder { get; }

        public WildHolder AdvanceHolder { get; }


        public WildHolder FeatureHolder(int position)
        {
            // Positions outside 0 to 4 make the list indexer throw ArgumentOutOfRangeException.
            return Holders[position];
        }

        /// <summary>
        /// Throws if no holder has an icon.
        /// </summary>
        public WildHolder LastHolderWithIcon => Holders.Last(holder => holder.HasIcon);

        public EmptyPlace EmptyPlace(int position)
        {
            return Holders[position].EmptyPlace;
        }

        public Node LoadIcon(int wildId)
        {
            string iconSceneId = Game176Scenes.IconScene(wildId);
            // The scene id is derived from the wild id and loaded by aspect from the slot content
            // manager.
            return _slotContentManagerProvider.LoadNodeFromContentManagerByAspect(_slotContentManagerProvider.GetSlotContentManager(), iconSceneId);
        }
    }

    public class WildHolder
    {
        private const string CenterHolderId = "center_holder";



        protected virtual string EmptyPlaceIdTemplate => "empty_place_{0}";

        public Node Root { get; }

        public EmptyPlace EmptyPlace { get; }

        public Node CenterHolder { get; }

        /// <summary>
        /// The holder id's last character is used as the empty-place suffix, so this matching works
        /// only for single-digit holder numbers. The empty place is looked up three levels above
        /// the holder root.
        /// </summary>
        public WildHolder(Node root)
        {
            Root = root;
            // Last() yields a char, so "wild_feature_holder_3" gives '3' and the lookup id
            // "empty_place_3".
            var number = Root.Id.Last();
            // EmptyPlaceIdTemplate is virtual and read here in the base constructor; the override
            // returns a constant, so subclasses get their own template even at this point.
            EmptyPlace = new EmptyPlace(Root.Parent.Parent.Parent.FindById(string.Format(EmptyPlaceIdTemplate, number)));
            CenterHolder = Root.FindById<Node>(CenterHolderId);
        }

        public bool HasIcon => Icon != null;

        /// <summary>
        /// The icon is the holder root's second child. The first child is kept, and setting the
        /// icon replaces only the second.
        /// </summary>
        public Node Icon
        {
            get
            {
                // With one child or none there is no icon, so HasIcon is false.
                if (Root.Children.Count > 1)
                    return Root.Children[1] as Node;
                return null;
            }
            set
            {
                // The current icon is removed before the new one is added, so the holder never
                // keeps two icons; assigning null only removes.
                var icon = Icon;
                if (icon != null)
                {
                    Root.RemoveChild(icon);
                }

                if (value != null)
                {
                    Root.AddChild(value);
                }
            }
        }
    }

    public class EmptyPlace
    {
        private bool _shadow;
        private readonly Node _root;

        /// <summary>
        /// Changes state only on an actual change. The field starts false, so setting false first
        /// switches nothing.
        /// </summary>
        public bool Shadow
        {
            get => _shadow;
            set
            {
                // Repeated assignments of the same value leave the state machine alone.
                if (value == _shadow)
                    return;
                _root.StateMachine.SwitchToState(value ? "shadow_on" : "shadow_off");

                _shadow = value;
            }
        }

        public EmptyPlace(Node root)
        {
            _root = root;
        }
    }

    public class SpecialWildHolder : WildHolder
    {
        protected override string EmptyPlaceIdTemplate => "empty_special_place_{0}";

        public SpecialWildHolder(Node root) : base(root)
        {
            // _shadow starts false, so this assignment does switch the state to shadow_on. Both
            // special holders start shadowed.
            EmptyPlace.Shadow = true;
        }
    }

    public class CreditHolder : SpecialWildHolder
    {
        private const string CreditCountId = "total_icon_txt";

        public CreditHolder(Node root) : base(root)
        {
        }

        /// <summary>
        /// Found anew on each access, three levels above the holder root like the empty places.
        /// </summary>
        public TextRendererNode CreditNode => Root.Parent.Parent.Parent.FindById<TextRendererNode>(CreditCountId);

        public double CreditCount
        {
            set
            {
                // Values below 0.1 clear the text, e.g. 0.05 shows nothing. Larger values go
                // through FormatLongCoins1K.
                CreditNode.Text =
                    value < .1
                    ?
                    string.Empty
                    :
                    Solrivex.Common.Util.NumberFormatter.FormatLongCoins1K(value);
            }
        }
    }
}
