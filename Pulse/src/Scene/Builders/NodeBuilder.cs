/*
 * Builds a tree of scene nodes from a flat array of node resources, where the last element is the
 * root and each Children entry is an index into the same array. A static table maps each resource
 * type string to a constructor, and each created node then gets its blend, projection, effect,
 * transform parent and named properties applied. The build is recursive and depth-first, and every
 * finished node is also recorded in per-call lists sorted by actions, state machine, outputs and
 * bone indices. The public BuildNodes must create those lists before the recursion fills them.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;
using Pulse.Resource.SceneJson;
using Pulse.Graphics;
using Pulse.Graphics.States;
using Pulse.Content;

namespace Pulse.Scene.Builders
{
	public sealed class NodeBuilder
	{
		/// <summary>
		/// These only set initial list capacities; the lists grow past them as needed.
		/// </summary>
		const int BigCapacity = 500;
		const int MidCapacity = 100;
		const int MidSmallCapacity = 50;
		const int SmallCapacity = 10;

		readonly Game _game;
		readonly IContentManager _contentManager;
		readonly EffectBuilder _effectBuilder;

		public NodeBuilder(Game game, IContentManager manager)
		{
			_game = game;
			_contentManager = manager;
			_effectBuilder = new EffectBuilder(game.RenderSupport.EffectRegistrator);
		}

		/// <summary>
		/// Each public BuildNodes call replaces these lists and also hands them out through the
		/// result, so the recursion fills the returned lists directly.
		/// </summary>
		List<BuilderItem> _allNodes;
		List<BuilderItem> _nodeWithOutputs;
		List<BuilderItem> _nodeWithActions;
		List<BuilderItem> _nodeWithStateMachine;
		List<BuilderItem> _nodeWithBoneIndices;

		/// <summary>
		/// Keys are resource type strings; a type missing here makes CreateNode return null, which
		/// the recursive BuildNodes turns into an InvalidOperationException.
		/// </summary>
		static readonly Dictionary<string, Func<Game, IContentManager, BaseNode>> NodeBuildFunctions = CreateNodeBuildFunctions();

		static Dictionary<string, Func<Game, IContentManager, BaseNode>> CreateNodeBuildFunctions()
		{
			var functions = new Dictionary<string, Func<Game, IContentManager, BaseNode>>();

			functions.Add("baseNode", (g, cm) => new BaseNode(g));
			functions.Add("blur", (g, cm) => new BlurNode(g, cm));
			functions.Add("glow", (g, cm) => new GlowNode(g, cm));
			functions.Add("node", (g, cm) => new Node(g, cm));
			functions.Add("sprite", (g, cm) => new SpriteNode(g, cm));
			functions.Add("mask", (g, cm) => new MaskTextureNode(g, cm));
			functions.Add("ninePatch", (g, cm) => new NinePatchNode(g, cm));
			functions.Add("tile", (g, cm) => new TileNode(g, cm));
			functions.Add("button", (g, cm) => new ButtonNode(g, cm));
			functions.Add("checkbox", (g, cm) => new CheckBoxNode(g, cm));
			functions.Add("mesh", (g, cm) => new MeshNode(g, cm));
			functions.Add("skinner", (g, cm) => new SkinnerNode(g, cm));
			functions.Add("text", (g, cm) => new BitmapTextNode(g, cm));
			functions.Add("ttf", (g, cm) => new TtfTextNode(g, cm));
			functions.Add("textEdit", (g, cm) => new BitmapTextEditNode(g, cm));
			functions.Add("ttfTextEdit", (g, cm) => new TtfTextEditNode(g, cm));
			functions.Add("texture", (g, cm) => new TextureRendererNode(g, cm));
			functions.Add("multilineText", (g, cm) => new MultilineBitmapTextNode(g, cm));
			functions.Add("multilineTtf", (g, cm) => new MultilineTtfTextNode(g, cm));
			functions.Add("particles", (g, cm) => new ParticleNode(g, cm));
			functions.Add("emotion", (g, cm) => new EmotionParticleNode(g, cm));
			functions.Add("emotionResource", (g, cm) => new EmotionParticleResourceNode(g, cm));
			functions.Add("videoSprite", (g, cm) => new VideoSpriteNode(g, cm));
			functions.Add("progressBar", (g, cm) => new ProgressBarNode(g, cm));
			functions.Add("sound", (g, cm) => new SoundNode(g, cm, ComponentLifeMode.Auto));
			functions.Add("stream", (g, cm) => new StreamingNode(g, cm, ComponentLifeMode.Auto));
			functions.Add("colorCorrection", (g, cm) => new ColorCorrectionNode(g, cm));
			functions.Add("renderTarget", (g, cm) => new RenderTargetOutputNode(g, cm));
			functions.Add("screenAlignment", (g, cm) => new ScreenAlignmentNode(g, cm));
			functions.Add("culling", (g, cm) => new CullingNode(g));
			functions.Add("attitude", (g, m) => new AttitudeNode(g));
			functions.Add("parallax", (g, m) => new ParallaxNode(g, 25));

			return functions;
		}

		public NodeBuilderResult BuildNodes(NodeResource[] nodeResources)
		{
			var result = new NodeBuilderResult();

			// For a null or empty array, this method leaves the result's lists and hierarchy
			// unassigned.
			if (nodeResources != null)
			{
				if (nodeResources.Length > 0)
				{
					result.AllNodes = _allNodes = new List<BuilderItem>(BigCapacity);
					result.NodeWithOutputs = _nodeWithOutputs = new List<BuilderItem>(SmallCapacity);
					result.NodeWithActions = _nodeWithActions = new List<BuilderItem>(MidCapacity);
					result.NodeWithStateMachine = _nodeWithStateMachine = new List<BuilderItem>(MidSmallCapacity);
					result.NodeWithBoneIndices = _nodeWithBoneIndices = new List<BuilderItem>(SmallCapacity);

					// The last resource is the root; for [A, B, root] with root.Children = {0, 1},
					// A and B are built and attached first, then the root is returned.
					result.Hierarchy = BuildNodes(nodeResources[nodeResources.Length - 1], nodeResources);
				}
			}
			return result;
		}

		/// <summary>
		/// Creates the node, then resolves each child index against the full array and builds that
		/// child before attaching it.
		/// </summary>
		BaseNode BuildNodes(NodeResource nodeResource, NodeResource[] nodeResources)
		{
			var baseNode = BuildSingleNode(nodeResource);
			if (baseNode == null)
				throw new InvalidOperationException();

			var children = nodeResource.Children;
			if (children != null)
			{
				for (int i = 0; i < children.Length; i++)
				{
					var node = BuildNodes(nodeResources[children[i]], nodeResources);
					baseNode.AddChild(node);
				}
			}

			// The item is recorded only after all its children, so _allNodes holds children before
			// their parent; in the example above its order is A, B, root.
			var builderItem = new BuilderItem(baseNode, nodeResource);

			_allNodes.Add(builderItem);
			if (nodeResource.Actions != null)
				_nodeWithActions.Add(builderItem);
			// Only a non-negative StateMachine value puts the node in the state machine list.
			if (nodeResource.StateMachine >= 0)
				_nodeWithStateMachine.Add(builderItem);
			if (nodeResource.Outputs != null)
				_nodeWithOutputs.Add(builderItem);
			if (nodeResource.BoneIndices != null)
				_nodeWithBoneIndices.Add(builderItem);

			return baseNode;
		}

		BaseNode BuildSingleNode(NodeResource nodeResource)
		{
			var node = CreateNode(nodeResource.Type);
			if (node != null)
			{
				// Blend, projection and effect are set through a cast to Node, so these settings
				// need the created node to be a Node.
				if (nodeResource.Blend != null)
				{
					BlendDescription description = ResourceConverter.Convert<BlendDescription>(nodeResource.Blend, BlendDescription.Disabled);
					((Node)node).BlendState = _game.RenderSupport.BlendStatesManager.GetResource(description);
				}
				if (nodeResource.Projection != null)
				{
					ProjectionDescription description = ResourceConverter.Convert<ProjectionDescription>(nodeResource.Projection, ProjectionDescription.Parallel);
					((Node)node).ProjectionState = _game.GraphicsDevice.CreateState<ProjectionState>(description);
				}
				if (nodeResource.Effect != null)
				{
					((Node)node).Effect = _effectBuilder.BuildEffect(nodeResource.Effect);
				}
				// TransformParent indexes _allNodes, not nodeResources, so it must name a node
				// whose build already finished; -1 means no transform parent.
				if (nodeResource.TransformParent != -1)
				{
					node.ParentTransformModel = _allNodes[nodeResource.TransformParent].Node.TransformModel;
				}
				var properties = nodeResource.Properties;
				if (properties != null)
				{
					var pMap = node.GetPropertyMap();
					// Each name is looked up in the node's property map; known ones are converted
					// and assigned from the resource value, unknown ones are logged and skipped
					// without failing the build.
					foreach (var propName in properties.Keys)
					{
						var propertyHolder = pMap.GetPropertyHolder(propName);
						if (propertyHolder != null)
						{
							ResourceConverter.SetObject(node, propertyHolder, properties[propName]);
						}
						else
						{
							Dev.Log.WriteLine("Property {0} not found for {1}", propName, nodeResource.Type);
						}
					}
				}
			}
			return node;
		}

		BaseNode CreateNode(string type)
		{
			BaseNode node = null;
			Func<Game, IContentManager, BaseNode> func;
			// On a miss TryGetValue sets func to null, so an unregistered type yields a null node.
			NodeBuildFunctions.TryGetValue(type, out func);
			if (func != null)
			{
				node = func(_game, _contentManager);
			}
			return node;
		}
	}
}
