/*
 * Node adds optional render states, touch hit-testing, a state machine and a lazily created action
 * dictionary to BaseNode. Each render-state setter keeps one bit of StatesFlags in step with
 * whether its field is null. Draw tests those bits to decide whether to wrap drawing in a
 * PushStates/PopStates pair on the batcher. DrawInOrder then interleaves the node's own DrawSelf
 * with its children by DrawOrder. Touch events reach OnTouch and the TouchEvent event only when
 * the node is touchable and the touch lands in TouchableArea. The static maps expose touch
 * settings and state-machine event sending by name.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Pulse.Actions;
using Pulse.Components;
using Pulse.Content;
using Pulse.Dev;
using Pulse.Events;
using Pulse.Fsm;
using Pulse.Graphics;
using Pulse.Graphics.Batching;
using Pulse.Graphics.States;
using Pulse.Renderers;

namespace Pulse.Scene
{
    public class Node : BaseNode
    {
        /// <summary>
        /// Initialized through RegisterProperties, so the one map holds Node's entries followed by
        /// everything BaseNode registers.
        /// </summary>
        public static readonly PropertyMap PropertyMap = RegisterProperties(new PropertyMap());

        /// <summary>
        /// Registers each name with a setter lambda and a getter lambda. It then hands the same map
        /// to BaseNode.RegisterProperties and returns that result, so base properties remain
        /// reachable by name.
        /// </summary>
        protected static PropertyMap RegisterProperties(PropertyMap map)
        {
            map.Register<Node, Rectangle>("TouchArea", (o, v) => o.TouchableArea = v, o => o.TouchableArea);
            map.Register<Node, bool>("Touchable", (o, v) => o.IsTouchable = v, o => o.IsTouchable);
            return BaseNode.RegisterProperties(map);
        }

        public static readonly MethodMap MethodMap = RegisterMethods(new MethodMap());

        protected static MethodMap RegisterMethods(MethodMap map)
        {
            // Sends the string wrapped in a ParamEvent<string> to the current state machine
            // inline, so a state machine must be assigned before this is invoked.
            map.Register<Node, string>("SendSMEvent",
                                       (node, p) => node._stateMachine.SendEvent(new ParamEvent<string>(p)));
                                       
            // The same send is wrapped in a delegate and passed to ContextMarshaller.MarshalAsync
            // with the node's Game instead of being called inline.
            map.Register<Node, string>("SendSMEventAsync",
                                       (node, p) => ContextMarshaller.MarshalAsync(node.Game,
                                                                                   () => node._stateMachine.SendEvent(new ParamEvent<string>(p))));

            return BaseNode.RegisterMethods(map);
        }

        /// <summary>
        /// Returns the static map rather than building one, so every Node shares a single
        /// registration set.
        /// </summary>
        public override PropertyMap GetPropertyMap()
        {
            return PropertyMap;
        }

        public override MethodMap GetMethodMap()
        {
            return MethodMap;
        }

        /// <summary>
        /// Raised only from the Effect setter, and only when the new reference differs from the old
        /// one, with the new value (possibly null).
        /// </summary>
        public event Action<Effect> EffectChanged;
        public event Action<Node, AbstractTouchEvent> TouchEvent;

        /// <summary>
        /// Stays null until Actions is first read, which lets HaveActions report whether any
        /// dictionary exists without allocating one.
        /// </summary>
        private Dictionary<string, AbstractAction> _actionDictionary;
        private BaseState _stateMachine;

        private ProjectionState _projectionState;
        private BlendState _blendState;
        private SamplerState _samplerState;
        private RasterizerState _rasterState;
        private StencilState _stencilState;
        private Effect _effect;
        /// <summary>
        /// Reset to false at the start of every DrawInOrder; only EndDrawMeasurement sets it true,
        /// and that method exists only in Profile builds.
        /// </summary>
        private bool _interruptBatch;

        /// <summary>
        /// One bit per optional state, so StatesFlags is nonzero exactly when at least one state
        /// field is set through its setter. For example, setting BlendState and Effect gives 1|32 =
        /// 33, and then setting BlendState to null leaves 32.
        /// </summary>
        [Flags]
        protected enum States
        {
            BlendState = 1,
            SamplerState = 2,
            RasterState = 4,
            StencilState = 8,
            ProjectionState = 16,
            Effect = 32
        }

        protected States StatesFlags;
				
		public readonly IContentManager ContentManager;
		
        /// <summary>
        /// A node that loads its content through the game's own content manager.
        /// </summary>
        public Node(Game game) : this(game, game.ContentManager)
        {
        }

        /// <summary>
        /// Flags start at zero, so Draw takes the direct path with no push or pop until a state is
        /// assigned.
        /// </summary>
        public Node(Game game, IContentManager manager) : base(game)
        {
            ContentManager = manager;
            StatesFlags = 0;
        }
				
        public ProjectionState ProjectionState
        {
            get
            {
                return _projectionState;
            }
            // Each state setter follows this pattern: store the value, then set its bit for
            // non-null or clear it for null. Clearing the last bit lets Draw skip the push and pop
            // entirely.
            set
            {
                _projectionState = value;
                if (value != null)
                    StatesFlags |= States.ProjectionState;
                else
                    StatesFlags &= ~States.ProjectionState;
            }
        }

        public BlendState BlendState
        {
            get
            {
                return _blendState;
            }
            set
            {
                _blendState = value;
                if (value != null)
                    StatesFlags |= States.BlendState;
                else
                    StatesFlags &= ~States.BlendState;
            }
        }

        public SamplerState SamplerState
        {
            get
            {
                return _samplerState;
            }

            set
            {
                _samplerState = value;
                if (value != null)
                    StatesFlags |= States.SamplerState;
                else
                    StatesFlags &= ~States.SamplerState;
            }
        }

        public RasterizerState RasterizerState
        {
            get
            {
                return _rasterState;
            }
            set
            {
                _rasterState = value;
                if (value != null)
                    StatesFlags |= States.RasterState;
                else
                    StatesFlags &= ~States.RasterState;
            }
        }

        public StencilState StencilState
        {
            get
            {
                return _stencilState;
            }
            set
            {
                _stencilState = value;
                if (value != null)
                    StatesFlags |= States.StencilState;
                else
                    StatesFlags &= ~States.StencilState;
            }
        }

        public bool IsInterruptBatch
        {
            get
            {
                return _interruptBatch;
            }
        }

        public Effect Effect
        {
            get
            {
                return _effect;
            }
            set
            {
                // Assigning the same reference again changes nothing and raises no event. A real
                // change, including to null, updates the flag and notifies EffectChanged
                // listeners.
                if (!ReferenceEquals(_effect, value))
                {
                    _effect = value;
                    if (value != null)
                        StatesFlags |= States.Effect;
                    else
                        StatesFlags &= ~States.Effect;

                    if (EffectChanged != null)
                        EffectChanged(_effect);
                }
            }
        }

        /// <summary>
        /// True once the dictionary has been created, even if it is still empty.
        /// </summary>
        public bool HaveActions
        {
            get
            {
                return _actionDictionary != null;
            }
        }

        public Dictionary<string, AbstractAction> Actions
        {
            get
            {
                // Creates the dictionary on first read and caches it in the field, so later reads
                // return the same instance.
                return _actionDictionary ?? (_actionDictionary = new Dictionary<string, AbstractAction>());
            }
        }

        public bool IsInPoint(Point point)
        {
            return IsInPoint(point, TouchableArea);
        }

        /// <summary>
        /// When false, DispatchEvent ignores every event.
        /// </summary>
        public bool IsTouchable;
    	public Rectangle TouchableArea;
    	
        /// <summary>
        /// Only touch events are handled, and only when IsTouchable is set and the touch location
        /// is inside TouchableArea. The subclass hook OnTouch runs before external TouchEvent
        /// handlers. Other events are dropped here without reaching base.DispatchEvent.
        /// </summary>
        public override void DispatchEvent(Event e)
        {
            if (IsTouchable)
            {
                var touchEvent = e as AbstractTouchEvent;
                if (touchEvent != null)
                {
                    if (IsInPoint(touchEvent.Touch.Location))
                    {
                        OnTouch(touchEvent);
                        DoTouchEvent(touchEvent);
                    }
                }
            }
        }

        /// <summary>
        /// Base initialization runs first, then the state machine, if one is assigned, is started.
        /// </summary>
        protected override void OnInitialize()
        {
            base.OnInitialize();
            
            if (StateMachine != null)
                StateMachine.Start();
        }
        
        /// <summary>
        /// The node's own state machine restarts before the base restart runs.
        /// </summary>
        public override void RestartStateMachine()
        {
            if (StateMachine != null)
                StateMachine.Restart();

			base.RestartStateMachine();
		}

        public BaseState StateMachine
        {
            get
            {
                return _stateMachine;
            }
            // FramePulse is copied into the state machine only at assignment time, and only when
            // the value is not null.
            set
            {
                _stateMachine = value;
                if (_stateMachine != null)
                    _stateMachine.FramePulse = FramePulse;
            }
        }

        protected virtual void OnTouch(AbstractTouchEvent e)
        {
        }

        protected void DoTouchEvent(AbstractTouchEvent ev)
        {
            if (TouchEvent != null)
                TouchEvent(this, ev);
        }

        /// <summary>
        /// With no state bits set, drawing goes straight to DrawInOrder. Otherwise, effect
        /// parameters from ProcessedCustomModels are applied when both exist. All six states are
        /// then pushed, including null ones, and are popped after the children and self have drawn,
        /// so the push and pop always pair around DrawInOrder.
        /// </summary>
        public override void Draw(GameTime time, Batcher batcher)
        {
            if (StatesFlags != 0)
            {
                if (_effect != null && ProcessedCustomModels != null)
                    ProcessedCustomModels.ApplyEffectParams(_effect);
                
                batcher.PushStates(_blendState, _samplerState, _rasterState, _stencilState, _projectionState, _effect);

                DrawInOrder(time, batcher);

                batcher.PopStates();
            }
            else
                DrawInOrder(time, batcher);
        }

        /// <summary>
        /// Children with a negative DrawOrder draw before DrawSelf, and the rest draw after it.
        /// Both loops share the index i, so no child draws twice. For example, orders -2, -1, 0, 3
        /// draw -2, -1, then self, then 0, 3. The first loop stops at the first non-negative order,
        /// so a negative child placed after it in the collection draws after self.
        /// </summary>
        protected virtual void DrawInOrder(GameTime time, Batcher batcher)
        {
            _interruptBatch = false;
            var components = DrawableCollection.Components;
            if (components.Count > 0)
            {
                var collection = components.Collection;

                int i = 0;

                for (; i < components.Count; ++i)
                {
                    var item = collection[i];
                    if (item.DrawOrder >= 0)
                        break;

                    item.Draw(time, batcher);
                }

                DrawSelf(time, batcher);

                for (; i < components.Count; ++i)
                    collection[i].Draw(time, batcher);
            }
            else
            {
                DrawSelf(time, batcher);
            }
        }

        /// <summary>
        /// Calls to this and EndDrawMeasurement are compiled away unless the Profile symbol is
        /// defined. Together they record the device draw-call count before a batch, and flag
        /// _interruptBatch if the count grew afterwards.
        /// </summary>
        [Conditional("Profile")]
        protected void BeginBatchMeasurement(ref int drawCalls)
        {
            drawCalls = GraphicsDevice.Info.DrawCallsCount;
        }

        [Conditional("Profile")]
        protected void EndDrawMeasurement(ref int drawCalls)
        {
            _interruptBatch = GraphicsDevice.Info.DrawCallsCount > drawCalls;
        }

        /// <summary>
        /// Empty hook that subclasses override to draw the node itself between its negative-order
        /// and non-negative-order children.
        /// </summary>
        protected virtual void DrawSelf(GameTime time, Batcher batcher)
        {
        }

        [Conditional("DEBUG")]
        private void DebugDraw(Batcher batcher, object obj)
        {
            if (DebugOptions.TargetObject == null || obj == DebugOptions.TargetObject)
            {
            }
        }
        
        /// <summary>
        /// Debug-only overlay that draws only when the touch area is non-empty and
        /// DebugOptions.DrawTouchArea is on. It uses a 1x1 texture requested from the texture
        /// manager by color description.
        /// </summary>
        [Conditional("DEBUG")]
        private void DebugDrawTouchArea(Batcher batcher)
        {
            if (!TouchableArea.IsEmpty && DebugOptions.DrawTouchArea)
            {
                var tex = RenderSupport.TextureManager.GetResource(new TextureDescription
                                                                   {
                                                                       Color = new Color(255, 155, 155, 155),
                                                                        Size = new Size(1, 1),
                                                                       Premultiplied = true
                                                                   }
                                                                  );
                    
                // The rectangle starts at the world position with the touch area's size. The
                // area's own X,Y offset is then transformed by the world matrix and added, so a
                // rotated or scaled node shifts the overlay accordingly.
                var rect = new RectangleF(TransformModel.worldPosition.X, TransformModel.worldPosition.Y, TouchableArea.Width, TouchableArea.Height);
                
                var offset = new Vector2D(TouchableArea.X, TouchableArea.Y);
                Matrix2D.Multiply(ref TransformModel.worldTransform, ref offset, out offset);
                rect.X += offset.X;
                rect.Y += offset.Y;
                
                var quadBatcher = batcher.UseQuadBatcher();
                quadBatcher.PrepareBatch(tex, 1);
                TextureHelper.AddTexture(tex, rect, Rectangle.Empty, TransformModel.origin, TransformModel.worldTransform, Color.White, quadBatcher);
    
            }
        }
        
        [Conditional("DEBUG")]
        private void DebugDrawBounds(Batcher batcher)
        {
            if (!BoundingRect.IsEmpty && DebugOptions.DrawBounds)
            {
                var tex = RenderSupport.TextureManager.GetResource(new TextureDescription
                                                                   {
                                                                       Color = new Color(255, 255, 0, 33),
                                                                        Size = new Size(1, 1),
                                                                       Premultiplied = true
                                                                   }
                                                                  );
                    
                // A closed polyline three units wide traces the bounding rectangle's four corners
                // and returns to the start.
                var pol = new Polyline(3f, true,
                                      new [] {new PolylineDataItem(new Vector2D(BoundingRect.X, BoundingRect.Y)),
                                              new PolylineDataItem(new Vector2D(BoundingRect.X, BoundingRect.Y + BoundingRect.Height)),
                                              new PolylineDataItem(new Vector2D(BoundingRect.X + BoundingRect.Width, BoundingRect.Y + BoundingRect.Height)),
                                              new PolylineDataItem(new Vector2D(BoundingRect.X + BoundingRect.Width, BoundingRect.Y)),
                                              new PolylineDataItem(new Vector2D(BoundingRect.X, BoundingRect.Y))}
                                      );
                    
                var quadBatcher = batcher.UseQuadBatcher();
                // Four vertices make one quad, so shifting right by 2 divides the vertex count by
                // four; 40 vertices give 10 quads.
                quadBatcher.PrepareBatch(tex, pol.Vertices.Length >> 2);
                QuadHelper.AddQuads(TransformModel.worldPosition, pol.Vertices, pol.Vertices.Length >> 2, TransformModel.origin, TransformModel.worldTransform, Color.White, batcher.UseQuadBatcher());
    
            }           
        }
    }
}
