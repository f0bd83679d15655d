/*
 * Implements the platform graphics device on OpenGL ES 2.0 with two layers of state. The first
 * layer is the public properties and arrays that callers set freely: BlendState, Textures,
 * Program, Indices and the vertex buffer. The second is the _cur* fields, which mirror what was
 * last sent to GL. Each draw runs ApplyDeviceState, which picks a shader program and pushes
 * projection, rasterizer, blend, stencil and texture state, sending the cached states only where
 * the mirror differs; the draw then binds buffers, describes vertex attributes and issues the GL
 * draw. Context events from the game view rebuild this state, and Reset returns everything to the
 * defaults built in the constructor.
 */
using System;
using OpenTK;
using OpenTK.Graphics.ES20;
using Pulse.Graphics;
using Pulse.Graphics.States;
using Pulse.Internal.OpenGL.States;
using Pulse.Platform;
using BufferUsage = Pulse.Graphics.BufferUsage;

namespace Pulse.Internal.OpenGL
{
    internal abstract class OpenGlAbstractGraphicsDevice : Disposable, IGraphicsDevice
    {
        /// <summary>
        /// The maximum number of vertex attribute arrays. Check it for every implementation.
        /// </summary>
        private const int MaxVertexAttributeArrayLocation = 8;

        #region Fields

        /// <summary>
        /// Source of context and display-mode events, and of the framebuffer view that Reset and a
        /// null SetRenderTarget fall back to.
        /// </summary>
        private readonly IOpenGlGameView _gameView;
        /// <summary>
        /// Default state objects built once in the constructor; Reset reassigns them to the public
        /// state properties and Dispose releases them.
        /// </summary>
        private readonly OpenGlBlendState _glBlendState;
        private readonly OpenGlRasterizerState _glRasterizerState;
        private readonly OpenGlStencilState _glStencilState;
        private readonly OpenGlSamplerState _glSamplerState;
        /// <summary>
        /// Default programs indexed by their ProgramDefines value cast to ulong; slots for
        /// combinations not set up in the constructor stay null. ApplyDeviceState looks here
        /// whenever no user program is set.
        /// </summary>
        private readonly OpenGlShaderProgram[] _defaultPrograms;
 
        /// <summary>
        /// Target whose size and coordinate conversion drive viewport, scissor and projection.
        /// </summary>
        private OpenGlAbstractTargetView _curTargetView;

        /// <summary>
        /// The program last bound with GL.UseProgram by ApplyDeviceState or the Program setter,
        /// kept apart from the user-chosen _currentProgram.
        /// </summary>
        private OpenGlShaderProgram _curProgram;
        /// <summary>
        /// Last state objects pushed to GL, compared by reference against the public properties;
        /// setting one to null forces the next apply to resend that whole state.
        /// </summary>
        private OpenGlBlendState _curBlendState;
        private OpenGlRasterizerState _curRasterState;
        private OpenGlStencilState _curStensilState;
        /// <summary>
        /// Buffers currently bound to GL's array and element-array targets, shared with the buffer
        /// classes that bind through BindVertexBuffer and BindIndexBuffer.
        /// </summary>
        private OpenGlAbstractVertexBuffer _curVertexBuffer;
        private OpenGlAbstractIndexBuffer _curIndexBuffer;
        /// <summary>
        /// Per-texture-unit slots, sized from Info.MaxTextureUnit and reallocated in every
        /// Initialize, so references to an older array no longer affect draws.
        /// </summary>
        private Texture[] _textures;
        private SamplerState[] _samplerStates;
        /// <summary>
        /// Attribute-array wrappers indexed by attribute location, created lazily by SetVertexData
        /// and cleared by Reset.
        /// </summary>
        private OpenGlVertexAttributeArray[] _vertexAttributeArrays;
        private GraphicsDeviceStatus _status;
        private GraphicsDeviceInfo _info;
        /// <summary>
        /// Buffers chosen by the caller through Indices and SetVertexBuffer; the draw methods read
        /// them and bind them through the cached bind methods.
        /// </summary>
        private OpenGlAbstractIndexBuffer _indexBuffer;
        private OpenGlAbstractVertexBuffer _vertexBuffer;
        /// <summary>
        /// Program chosen through the Program property; null makes ApplyDeviceState fall back to a
        /// default program.
        /// </summary>
        private OpenGlShaderProgram _currentProgram;
      
        #endregion

        /// <summary>
        /// Raised from Initialize, both at construction and on each context ready; no outside code
        /// can subscribe before the constructor returns, so only the later raises reach handlers.
        /// </summary>
        public event Action DeviceReady;

        /// <summary>
        /// Raised by OnContextLost while Status still reads Normal; GraphicsContextualLost follows
        /// after Status becomes Lost.
        /// </summary>
        public event Action DeviceLost;

        public event Action GraphicsContextualReady;

        public event Action GraphicsContextualLost;

        #region ctors

        /// <summary>
        /// Status starts as Lost and becomes Normal only at the end of Initialize. GetInfo is
        /// abstract and runs from this constructor before any derived constructor body, so
        /// implementations must not depend on fields that body sets.
        /// </summary>
        protected OpenGlAbstractGraphicsDevice(IOpenGlGameView gameView)
        {
            _status = GraphicsDeviceStatus.Lost;
            
            _gameView = gameView;

            _gameView.DisplayModeChange += OnDisplayModeChange;

            _gameView.ContextReady += OnContextReady;
            _gameView.ContextLost += OnContextLost;

            _gameView.SwappingBuffers += OnSwappingBuffers;

            //Additional opengl stages
            ProjectionState = new OpenGlProjectionState(new ProjectionDescription { ParallelProjection = new RectangleF(0, 0, 1, 1) });
            // Default states that Reset installs; the device owns them.
            _glBlendState = new OpenGlBlendState(this, BlendDescription.Disabled);
            _glRasterizerState = new OpenGlRasterizerState(this, RasterizerDescription.ScissorDisableViewPortDisable);
            _glStencilState = new OpenGlStencilState(this, StencilDescription.Disabled);
            _glSamplerState = new OpenGlSamplerState(this, SamplerDescription.LinearClamp);

            // Fifteen slots indexed directly by the defines value, so every registered combination
            // must cast to an index below 15.
            _defaultPrograms = new OpenGlShaderProgram[15];
            SetupDefaultProgram(ProgramDefines.Coloring);
            SetupDefaultProgram(ProgramDefines.Texturing);
            SetupDefaultProgram(ProgramDefines.Texturing | ProgramDefines.PremultAlpha);
            SetupDefaultProgram(ProgramDefines.Texturing | ProgramDefines.AlphaTexture);
            SetupDefaultProgram(ProgramDefines.Texturing | ProgramDefines.AlphaTexture | ProgramDefines.PremultAlpha);

            // Runs after the default programs exist, so Reset and the ready events see a complete
            // table.
            Initialize();
        }

        private void SetupDefaultProgram(ProgramDefines defines)
        {
            // CreateProgram picks OpenGl20DefaultProgram for IDefaultProgram and initializes it
            // with these defines.
            var program = CreateProgram(new ProgramDescription { Defines = (ulong)defines, Type = typeof(IDefaultProgram) }) as OpenGlShaderProgram;
            _defaultPrograms[(ulong) defines] = program;
        }

        private void Initialize()
        {
            // The texture and sampler arrays are sized from this info, so GetInfo must already
            // report a valid MaxTextureUnit.
            _info = GetInfo();

            _textures = new Texture[_info.MaxTextureUnit];
            _samplerStates = new SamplerState[_info.MaxTextureUnit];

            _vertexAttributeArrays = new OpenGlVertexAttributeArray[MaxVertexAttributeArrayLocation];

            // Reset gives each sampler slot the default linear-clamp sampler and clears the GL
            // mirrors, so the first draw pushes every state.
            Reset();

            _status = GraphicsDeviceStatus.Normal;

            if (DeviceReady != null) DeviceReady();
            if (GraphicsContextualReady != null) GraphicsContextualReady();
        }

        #endregion

        protected abstract GraphicsDeviceInfo GetInfo();

        #region Device State

        private void OnContextReady()
        {
            Initialize();
        }

        private void OnSwappingBuffers()
        {
        }

        private void OnContextLost()
        {
            // Draws after the context returns fall back to a default program until a new one is
            // set.
            _currentProgram = null;

            DeviceLost?.Invoke();
            _status = GraphicsDeviceStatus.Lost;

            GraphicsContextualLost?.Invoke();
        }

        private void OnDisplayModeChange(DisplayMode mode)
        {
            // Reset reloads _curTargetView from the game view and nulls the cached states, so the
            // next draw resends viewport and scissor.
            Reset();
        }

        #endregion

        #region Private methods
        
        /// <summary>
        /// Describes each input-layout element to GL as a vertex attribute. With a bound buffer,
        /// vertexData is zero and offsets are byte offsets into the buffer. With buffer id 0,
        /// vertexData is a client memory address; for example, Offset 8 and Stride 20 start the
        /// attribute 8 bytes into each 20-byte vertex.
        /// </summary>
        private void SetVertexData(int vertexBufferId, OpenGlInputLayout layout, nint vertexData)
        {
            var elements = layout.Elements;
            for (int i = 0; i < elements.Length; ++i)
            {
                var element = elements[i];

                // An element with no attribute location gets no attribute array.
                if (element.Location == -1) continue;

                // The location indexes an array of MaxVertexAttributeArrayLocation entries, so it
                // must be below that count.
                var vertexAttributeArray = _vertexAttributeArrays[element.Location];
                if (vertexAttributeArray == null)
                {
                    vertexAttributeArray = new OpenGlVertexAttributeArray(element.Location);
                    _vertexAttributeArrays[element.Location] = vertexAttributeArray;
                }

                vertexAttributeArray.Set(vertexBufferId, element.Format, layout.Stride, vertexData + element.Offset);
            }
        }

        #endregion

        #region Cached bind methods

        /// <summary>
        /// Skips the GL call when the same buffer object is already bound; null binds buffer 0. The
        /// buffer classes also bind through here, which keeps the cache accurate across uploads and
        /// draws.
        /// </summary>
        public void BindIndexBuffer(OpenGlAbstractIndexBuffer indexBuffer)
        {
            if (_curIndexBuffer != indexBuffer)
            {
                GL.BindBuffer(BufferTarget.ElementArrayBuffer, indexBuffer != null ? indexBuffer.IndexBufferId : 0);
                _curIndexBuffer = indexBuffer;
            }
        }

        public void BindVertexBuffer(OpenGlAbstractVertexBuffer vertexBuffer)
        {
            if (_curVertexBuffer != vertexBuffer)
            {
                GL.BindBuffer(BufferTarget.ArrayBuffer, vertexBuffer != null ? vertexBuffer.VertexBufferId : 0);
                _curVertexBuffer = vertexBuffer;
            }
        }

        #endregion

        #region Interface

        public GraphicsDeviceStatus Status { get { return _status; } }

        public ProjectionState ProjectionState { get; set; }

        public BlendState BlendState { get; set; }

        public StencilState StencilState { get; set; }

        public RasterizerState RasterizerState { get; set; }

        public Texture[] Textures { get { return _textures; } }

        public SamplerState[] SamplerStates { get { return _samplerStates; } }

        public GraphicsDeviceInfo Info { get { return _info; } }

        #region Factory methods

        /// <summary>
        /// Uses Rgba8888 as the surface format.
        /// </summary>
        public T CreateRenderTarget<T>(int width, int height, bool premultiplied) where T : Texture
        {
            return CreateRenderTarget<T>(SurfaceFormat.Rgba8888, width, height, premultiplied);
        }

        public abstract T CreateTexture<T>(SurfaceFormat format, int width, int height, bool premultipliedAlpha, nint data) where T : Texture;

        public abstract T CreateRenderTarget<T>(SurfaceFormat format, int width, int height, bool premultiplied) where T : Texture;

        /// <summary>
        /// Maps the interface type in the description to a concrete program and initializes it with
        /// the description's defines; an unrecognized type yields null without initialization.
        /// </summary>
        public AbstractProgram CreateProgram(ProgramDescription description)
        {
            OpenGlShaderProgram program = null;

            var type = description.Type;
            if (type == typeof(IDefaultProgram))
            {
                program = new OpenGl20DefaultProgram(this);
            }
            else if (type == typeof(IBrightnessProgram))
            {
                program = new BrightnessProgram(this);
            }
            else if (type == typeof(IContrastProgram))
            {
                program = new ContrastProgram(this);
            }
            else if (type == typeof(ISaturationProgram))
            {
                program = new SaturationProgram(this);
            }
            else if (type == typeof(IHueProgram))
            {
                program = new HueProgram(this);
            }
            else if (type == typeof(IBlurProgram))
            {
                program = new BlurProgram(this);
            }

            if (program != null) program.Initialize(description.Defines);
            return program;
        }
        
        /// <summary>
        /// Builds the OpenGL state object for T. The description must be the matching description
        /// type or the cast throws, and an unsupported T returns null.
        /// </summary>
        public T CreateState<T>(IGraphicsResourceDescription description) where T : class
        {
            var type = typeof(T);

            if (type == typeof(BlendState))
            {
                return new OpenGlBlendState(this, (BlendDescription) description) as T;
            }
            if (type == typeof(RasterizerState))
            {
                return new OpenGlRasterizerState(this, (RasterizerDescription) description) as T;
            }
            if (type == typeof(StencilState))
            {
                return new OpenGlStencilState(this, (StencilDescription) description) as T;
            }
            if (type == typeof(SamplerState))
            {
                return new OpenGlSamplerState(this, (SamplerDescription) description) as T;
            }
            if (type == typeof(ProjectionState))
            {
                return new OpenGlProjectionState((ProjectionDescription) description) as T;
            }

            return null;
        }

        public IProgram Program
        {
            get { return _currentProgram; }
            // Only an OpenGlShaderProgram value is kept; anything else becomes null. A non-null
            // program is made current at once and recorded in _curProgram, so ApplyDeviceState
            // sees that GL is already using it.
            set
            {
                if (_currentProgram != value)
                {
                    _currentProgram = value as OpenGlShaderProgram;

                    if (_currentProgram != null)
                    {
                        GL.UseProgram(_currentProgram.Id);
                        _curProgram = _currentProgram;
                    }
                }
            }
        }

        #endregion

        #region Factory resources

        public abstract IndexBuffer CreateIndexBuffer(IndexSize size, int indexCount, BufferUsage usage);

        public abstract VertexBuffer CreateVertexBuffer(VertexDescription description, int vertexCount, BufferUsage usage);

        #endregion

        /// <summary>
        /// Switches the framebuffer GL draws into and makes the matching target view current. The
        /// render target's texture is attached as colour attachment 0 on every call.
        /// </summary>
        public void SetRenderTarget(RenderTarget2D renderTarget)
        {
            if (renderTarget != null)
            {
                var glRenderTarget = (OpenGlRenderTarget2D)renderTarget;

                _curTargetView = glRenderTarget.RenderTargetView;

                GL.BindFramebuffer(FramebufferTarget.Framebuffer, _curTargetView.FrameBufferId);
                GL.FramebufferTexture2D(FramebufferTarget.Framebuffer, FramebufferSlot.ColorAttachment0, TextureTarget.Texture2D, glRenderTarget.TextureId, 0);                
                // Nulling the rasterizer mirror makes the next apply recompute viewport and
                // scissor for the new target's size and orientation.
                _curRasterState = null;
            }
            else
            {
                _curTargetView = _gameView.FrameBufferView;
                GL.BindFramebuffer(FramebufferTarget.Framebuffer, _curTargetView.FrameBufferId);
                _curRasterState = null;
            }
        }

        #endregion

        /// <summary>
        /// Returns the public state to the defaults and nulls every mirror, so the next draw
        /// rebinds program, states and buffers instead of trusting GL's current values.
        /// </summary>
        public void Reset()
        {
            for (int i = 0; i < Info.MaxTextureUnit; i++)
            {
                _textures[i] = null;
                _samplerStates[i] = _glSamplerState;
            }

            for (int d = 0; d < MaxVertexAttributeArrayLocation; d++)
            {
                _vertexAttributeArrays[d] = null;
            }

            _curProgram = null;
            BlendState = _glBlendState;
            _curBlendState = null;

            StencilState = _glStencilState;
            _curStensilState = null;

            RasterizerState = _glRasterizerState;
            _curRasterState = null;

            _curIndexBuffer = null;
            _curVertexBuffer = null;

            _curTargetView = _gameView.FrameBufferView;
        }

        public IndexBuffer Indices
        {
            get { return _indexBuffer; }
            set { _indexBuffer = (OpenGlAbstractIndexBuffer) value; }
        }

        public void Clear(Color color)
        {
            Clear(ClearPlane.Color, color, 0f, 0);
        }

        /// <summary>
        /// The rasterizer state goes first so the current scissor and viewport apply to the clear.
        /// Colour bytes map to 0..1: R 255 becomes 1.0 and 128 about 0.502. Only requested planes
        /// enter the mask, so an empty plane set clears nothing.
        /// </summary>
        public void Clear(ClearPlane plane, Color color, float depth, int stencil)
        {
            ApplyRasterizeState2Gl();

            GL.ClearColor(color.R/255.0f, color.G/255.0f, color.B/255.0f, color.A/255.0f);
            GL.ClearDepth(depth);
            GL.ClearStencil(stencil);

            var mask = (ClearBufferMask) 0;

            if ((plane & ClearPlane.Color) != 0) mask |= ClearBufferMask.ColorBufferBit;
            if ((plane & ClearPlane.Depth) != 0) mask |= ClearBufferMask.DepthBufferBit;
            if ((plane & ClearPlane.Stencil) != 0) mask |= ClearBufferMask.StencilBufferBit;
            
            GL.Clear(mask);
        }

        public void SetVertexBuffer(VertexBuffer buffer)
        {
            _vertexBuffer = (OpenGlAbstractVertexBuffer) buffer;
        }

        /// <summary>
        /// Draws from the buffer set by SetVertexBuffer with no index buffer; that buffer must be
        /// set, since its id and description are read.
        /// </summary>
        public void DrawPrimitives(PrimitiveType primitiveType, int startVertex, int primitiveCount)
        {
            var program = ApplyDeviceState();
            
            BindIndexBuffer(null);
            BindVertexBuffer(_vertexBuffer);

            // The program turns the vertex description into an input layout whose elements carry
            // attribute locations; zero vertexData makes element offsets relative to the bound
            // buffer.
            SetVertexData(_vertexBuffer.VertexBufferId, program.ProcessVertices(_vertexBuffer.Description), IntPtr.Zero);

            GL.DrawArrays(OpenGlHelper.PrimitiveType2Gl(primitiveType), startVertex, primitiveCount);
        }

        /// <summary>
        /// Draws from client memory: binding array buffer 0 makes GL read attributes from
        /// vertexData plus each element offset.
        /// </summary>
        public void DrawUserPrimitives(PrimitiveType primitiveType, VertexDescription description, nint vertexData, int startVertex, int primitiveCount)
        {
            var program = ApplyDeviceState();

            BindIndexBuffer(null);
            BindVertexBuffer(null);

            SetVertexData(0, program.ProcessVertices(description), vertexData);

            GL.DrawArrays(OpenGlHelper.PrimitiveType2Gl(primitiveType), startVertex, primitiveCount);
        }

        /// <summary>
        /// Requires Indices to be set. The index offset is in bytes: startIndex 6 with an IndexSize
        /// that casts to 2 gives 12, passed to GL as an offset into the bound element buffer.
        /// </summary>
        public void DrawIndexedPrimitives(PrimitiveType primitiveType, int startIndex, int primitiveCount)
        {
            var program = ApplyDeviceState();

            var indexSize = _indexBuffer.IndexSize;
            var indices = new IntPtr(startIndex * (int)indexSize);

            BindIndexBuffer(_indexBuffer);
            BindVertexBuffer(_vertexBuffer);
            SetVertexData(_vertexBuffer.VertexBufferId, program.ProcessVertices(_vertexBuffer.Description), IntPtr.Zero);

            GL.DrawElements(OpenGlHelper.PrimitiveType2Gl(primitiveType), primitiveCount, OpenGlHelper.IndexSize2Gl(indexSize), indices);
        }

        /// <summary>
        /// Indices come from the index buffer set through Indices, while vertices come from client
        /// memory at vertexData.
        /// </summary>
        public void DrawIndexedUserPrimitives(PrimitiveType primitiveType, VertexDescription description, nint vertexData, int vertexCount, int startIndex, int primitiveCount)
        {
            var program = ApplyDeviceState();

            var indexSize = _indexBuffer.IndexSize;
            var indices = new IntPtr(startIndex * (int)indexSize);

            BindIndexBuffer(_indexBuffer);
            BindVertexBuffer(null);
            SetVertexData(0, program.ProcessVertices(description), vertexData);

            GL.DrawElements(OpenGlHelper.PrimitiveType2Gl(primitiveType), primitiveCount, OpenGlHelper.IndexSize2Gl(indexSize), indices);
        }

        /// <summary>
        /// Releases only the default states and default programs created in the constructor;
        /// objects returned by the factory methods are not disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _glBlendState.Dispose();
                _glRasterizerState.Dispose();
                _glStencilState.Dispose();
                _glSamplerState.Dispose();
                for (int i = 0; i < _defaultPrograms.Length; ++i)
                {
                    if (_defaultPrograms[i] != null) _defaultPrograms[i].Dispose();
                }
            }
        }

        /// <summary>
        /// Selects the program for a draw and pushes all pending state to GL. Without a user
        /// program, the defines that AbstractProgram.GetTextureDefines derives from texture unit 0
        /// pick a default program, and GL.UseProgram runs only when it differs from the last one.
        /// That defines value must index a program set up in the constructor.
        /// </summary>
        private OpenGlShaderProgram ApplyDeviceState()
        {
            if (_currentProgram == null)
            {
                var textureDefines = AbstractProgram.GetTextureDefines(_textures[0]);

                var program = _defaultPrograms[(ulong)textureDefines];

                if (program != _curProgram)
                {
                    _curProgram = program;
                    GL.UseProgram(program.Id);
                }
            }
            else
            {
                _curProgram = _currentProgram;
            }

            // Projection is sent on every draw with the current target's VerticalScale: 1 for the
            // framebuffer view and -1 for render target views.
            _curProgram.ApplyProjection((OpenGlProjectionState)ProjectionState, _curTargetView.VerticalScale);

            ApplyRasterizeState2Gl();
            ApplyBlendState2Gl();
            ApplyStencilState2Gl();
            ApplyTextures2Gl();

            // The program is returned so the draw call can ask it for the input layout.
            return _curProgram;
        }

        /// <summary>
        /// Comparison is by reference, so only assigning a different object resends enable flag,
        /// write mask, function and operations together.
        /// </summary>
        private void ApplyStencilState2Gl()
        {
            if (_curStensilState != StencilState)
            {
                _curStensilState = (OpenGlStencilState) StencilState;

                if (_curStensilState.Enable) GL.Enable(EnableCap.StencilTest);
                else GL.Disable(EnableCap.StencilTest);

                GL.StencilMask(_curStensilState.WriteMask);
                GL.StencilFunc(_curStensilState.StencilFunction, _curStensilState.ReferenceValue, _curStensilState.Mask);
                GL.StencilOp(_curStensilState.FailStencilOperation, _curStensilState.ZFailStencilOperation, _curStensilState.ZPassStencilOperation);
            }
        }

        /// <summary>
        /// As with stencil, only a different object resends enable flag, equations, factors and
        /// colour mask.
        /// </summary>
        private void ApplyBlendState2Gl()
        {
            if (_curBlendState != BlendState)
            {
                _curBlendState = (OpenGlBlendState) BlendState;

                if (_curBlendState.Enable) GL.Enable(EnableCap.Blend);
                else GL.Disable(EnableCap.Blend);

                GL.BlendEquationSeparate(_curBlendState.EquationMode, _curBlendState.EquationAlphaMode);
                GL.BlendFuncSeparate(_curBlendState.BlendFactorSrc, _curBlendState.BlendFactorDest, _curBlendState.BlendAlphaFactorSrc, _curBlendState.BlendAlphaFactorDest);
                GL.ColorMask(_curBlendState.WriteMaskR, _curBlendState.WriteMaskG, _curBlendState.WriteMaskB, _curBlendState.WriteMaskA);
            }
        }

        /// <summary>
        /// Scissor and viewport are converted by the current target view; with the viewport
        /// disabled the whole target, 0, 0, Width, Height, is used.
        /// </summary>
        private void ApplyRasterizeState2Gl()
        {

            if (_curRasterState != RasterizerState)
            {
                _curRasterState = (OpenGlRasterizerState) RasterizerState;

                if (_curRasterState.ScissorEnable)
                {
                    GL.Enable(EnableCap.ScissorTest);
                    var newScissor = _curTargetView.ConvertScissor(_curRasterState.Scissor);
                    GL.Scissor(newScissor.X, newScissor.Y, newScissor.Width, newScissor.Height);
                }
                else
                {
                    GL.Disable(EnableCap.ScissorTest);
                }

                if (_curRasterState.ViewPortEnable)
                {
                    var newViewProt = _curTargetView.ConvertViewPort(_curRasterState.ViewPort);
                    GL.Viewport(newViewProt.Left, newViewProt.Top, newViewProt.Width, newViewProt.Height);
                }
                else
                {                   
                    GL.Viewport(0, 0, _curTargetView.Width, _curTargetView.Height);
                }
            }
        }

        /// <summary>
        /// Texture state is not cached: every unit is activated and bound on each draw, and unused
        /// units get texture 0. Textures must be OpenGlTexture2D and samplers OpenGlSamplerState or
        /// the casts throw; unit i's sampler is applied through its texture.
        /// </summary>
        private void ApplyTextures2Gl()
        {
            for (int i = 0; i < _textures.Length; ++i)
            {
                GL.ActiveTexture(TextureUnit.Texture0 + i);

                var texture = _textures[i];
                if (texture != null)
                {
                    var glTexture2D = (OpenGlTexture2D) texture;
                    GL.BindTexture(TextureTarget.Texture2D, glTexture2D.TextureId);
                    glTexture2D.ApplyTexParam(i, (OpenGlSamplerState)_samplerStates[i]);
                }
                else
                {
                    GL.BindTexture(TextureTarget.Texture2D, 0);
                }
            }
        }
    }
}
