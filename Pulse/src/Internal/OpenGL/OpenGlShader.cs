/*
 * Compiles GLSL vertex and fragment sources into a linked GL program and rebuilds it whenever the
 * context comes back. Initialize(defines) stores a define mask. The protected Initialize then
 * turns the mask into a source prefix through the subclass, puts that prefix in front of both
 * shaders, compiles them and attaches them. It next lets the subclass set attribute locations,
 * links the program, makes it current and reads the uniform locations. Id is -1 whenever no GL
 * program exists. The program also caches input layouts per vertex description and uploads the
 * projection uniform only when it changes.
 */
using System;
using System.Text;

using Pulse.Dev;
using Pulse.Graphics;
using Pulse.Internal.OpenGL.States;

using OpenTK.Graphics.ES20;

namespace Pulse.Internal.OpenGL {
    /// <summary>
    /// Owns one GL shader object; the constructor compiles it and throws if compiling fails.
    /// </summary>
    internal abstract class AbstractOpenGlShader : Disposable {
        int _id;

        protected AbstractOpenGlShader(string src, ShaderType type) {
            // create shader
            _id = GL.CreateShader(type);
            OpenGlHelper.ShaderSource(_id, src);

            // compile shader
            GL.CompileShader(_id);

            // compile check
            int logLength;
            GL.GetShader(_id, ShaderParameter.InfoLogLength, out logLength);

            // The log is read whatever the outcome, so warnings from a successful compile are
            // logged too.
            if (logLength > 0) {
                var log = new StringBuilder(logLength);
                GL.GetShaderInfoLog(_id, logLength, out logLength, log);
                Log.WriteLine("Shader compile log:\n{0}", log);
            }

            // success check
            int isCompled;
            GL.GetShader(_id, ShaderParameter.CompileStatus, out isCompled);

            if (isCompled == 0) {
                // The shader is deleted here because a constructor that throws never yields an
                // object, so Dispose could never release it.
                GL.DeleteShader(_id);
                throw new Exception("Failed to create shader");
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                // Setting -1 after deleting makes a second Dispose a no-op.
                if (_id > -1) {
                    GL.DeleteShader(_id);
                    _id = -1;
                }
            }
        }

        public int Id {
            get {
                return _id;
            }
        }
    }

    internal class VertexShader : AbstractOpenGlShader {
        public VertexShader(string src)
            : base(src, ShaderType.VertexShader) { }
    }

    internal class FragmentShader : AbstractOpenGlShader {
        public FragmentShader(string src)
            : base(src, ShaderType.FragmentShader) { }
    }

    internal abstract class OpenGlShaderProgram : AbstractProgram {
        internal int Id;

        /// <summary>
        /// Layout slots are indexed by VertexDescription.UniqueIndex, so an index of 4 or more
        /// throws IndexOutOfRangeException.
        /// </summary>
        const int InputLayoutsCacheSize = 4;

        readonly OpenGlInputLayout[] _layoutsCache;

        /// <summary>
        /// The projection state last uploaded, compared by reference in ApplyProjection.
        /// </summary>
        OpenGlProjectionState _projectionState;
        float _veticalScale;
        readonly string _vertexShader;
        readonly string _fragmentShader;
        ulong _defines;

        protected abstract void DefinesToSource(ulong defines, StringBuilder sb);
        protected abstract void InitializeAttributeLocations();
        protected abstract void InitializeUniformLocations();
        protected abstract int ProjectionLocation();
        protected abstract int VertexElementLocation(VertexElement ve);
        int _projectionLocation;

        protected OpenGlShaderProgram(OpenGlAbstractGraphicsDevice device, string vertexShader, string fragmentShader)
            : base(device) {
            Id = -1;

            _vertexShader = vertexShader;
            _fragmentShader = fragmentShader;
            _layoutsCache = new OpenGlInputLayout[InputLayoutsCacheSize];
        }

        protected override void OnContextReady() {
            if (Id == -1)
                Initialize();
        }

        protected override void OnContextLost() {
            if (Id != -1)
                DeInitialize();
        }

        /// <summary>
        /// Stores the mask, then builds right away only when the device is Normal and no program
        /// exists yet; otherwise OnContextReady builds it later. A call after the program exists
        /// stores the new mask, which takes effect only after the next context loss and rebuild.
        /// </summary>
        public void Initialize(ulong defines) {
            _defines = defines;

            if (GraphicsDevice.Status == GraphicsDeviceStatus.Normal && Id == -1)
                Initialize();
        }

        /// <summary>
        /// Clearing the stored projection makes the first ApplyProjection after a rebuild upload it
        /// again, because a new program starts with fresh uniform values.
        /// </summary>
        protected virtual void Initialize() {
            // reset current projection
            _projectionState = null;

            // create program
            Id = GL.CreateProgram();

            // GL returns 0 when it cannot create a program.
            if (Id <= 0)
                throw new ArgumentException();

            // compile shader
            var sb = new StringBuilder();
            DefinesToSource(_defines, sb);
            // The prefix is captured before the vertex source is appended, so the same text can
            // start the fragment source after the builder is cleared.
            var definesCode = sb.ToString();

            sb.Append(_vertexShader);

            // Both shader objects are disposed once the program is linked; the linked program
            // keeps its compiled code.
            using (var vs = new VertexShader(sb.ToString())) {
                sb.Clear();
                sb.Append(definesCode);
                sb.Append(_fragmentShader);

                using (var pss = new FragmentShader(sb.ToString())) {
                    // attach shaders
                    GL.AttachShader(Id, vs.Id);
                    GL.AttachShader(Id, pss.Id);

                    // Runs after attaching and before linking, so any attribute locations it binds
                    // take effect in this link.
                    InitializeAttributeLocations();

                    // link program
                    GL.LinkProgram(Id);
                }
            }

            // linkage check
            int logLength;
            GL.GetProgram(Id, ProgramParameter.InfoLogLength, out logLength);
            var log = new StringBuilder(logLength);

            if (logLength > 0) {
                GL.GetProgramInfoLog(Id, logLength, out logLength, log);
                Log.WriteLine("Program link log:\n{0}", log);
            }

            int isLinked;
            GL.GetProgram(Id, ProgramParameter.LinkStatus, out isLinked);

            // A failed link throws with the log text. Id keeps the failed program's value.
            if (isLinked == 0)
                throw new Exception(log.ToString());

            // activate program
            GL.UseProgram(Id);

            // Runs after GL.UseProgram, so any uniform values it sets land on this program.
            InitializeUniformLocations();

            _projectionLocation = ProjectionLocation();
        }

        protected virtual void DeInitialize() {
            GL.DeleteProgram(Id);
            Id = -1;
        }

        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (Id != -1) DeInitialize();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// GL.Uniform4 writes to the program currently in use, so this program must be current.
        /// Entries 1 and 3 are scaled; for example, projection {a, b, c, d} with verticalScale -1
        /// uploads {a, -b, c, -d}. Nothing is uploaded while both the state reference and the scale
        /// are unchanged.
        /// </summary>
        public void ApplyProjection(OpenGlProjectionState projectionState, float verticalScale) {
            if (_projectionState != projectionState || _veticalScale != verticalScale) {
                var projection = projectionState.Projection;
                GL.Uniform4(_projectionLocation,
                    projection[0], projection[1] * verticalScale,
                    projection[2], projection[3] * verticalScale);
                _projectionState = projectionState;
                _veticalScale = verticalScale;
            }
        }

        /// <summary>
        /// Builds a layout the first time a description is seen, asking the subclass for each
        /// element's attribute location; later calls return the cached instance.
        /// </summary>
        public OpenGlInputLayout ProcessVertices(VertexDescription description) {
            var result = _layoutsCache[description.UniqueIndex];

            if (result == null) {
                var elements = description.Elements;
                var inputLayout = new OpenGlInputElement[elements.Length];

                for (int i = 0; i < elements.Length; ++i) {
                    var e = elements[i];
                    var location = VertexElementLocation(e);
                    inputLayout[i] = new OpenGlInputElement(location, e.Format, e.Offset);
                }

                result = new OpenGlInputLayout(description.Stride, inputLayout);
                _layoutsCache[description.UniqueIndex] = result;
            }

            return result;
        }
    }
}
