/*
 * Turns deserialized scene action resources into runnable interval actions bound to one component.
 * BuildAction looks up a builder by the resource's exact runtime type in a per-instance table that
 * the constructor fills. The parallel, sequence, repeat and timed builders resolve child ids
 * through the ActionResources array and call BuildAction again, so nested resources are built
 * depth-first. The discrete and interpolate builders find a property holder by name and choose a
 * typed builder from static arrays indexed by the property's type id. That typed builder converts
 * the resource values, picks either an absolute write or an Add/Mult combine, and attaches
 * handlers that write back into the component; interpolated actions also get an easing function
 * picked by TimeFunctionType. When no builder is found or a builder returns null, BuildAction
 * throws InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Renderers;
using Pulse.Resource.SceneJson;

namespace Pulse.Scene.Builders
{
    /// <summary>
    /// The class is not static because the composite builders read the instance field
    /// ActionResources. The per-type tables for properties and time functions are static, so every
    /// instance shares them.
    /// </summary>
    public sealed class ActionBuilder
    {

        /// <summary>
        /// Registers eight builders, one per resource class. Lookup uses the resource's exact
        /// runtime type, so a class derived from one of these is not matched until RegisterFunction
        /// adds it.
        /// </summary>
        public ActionBuilder()
        {
            _buildFuncs = new Dictionary<Type, Func<BaseActionResource, IReflectComponent, AbstractIntervalAction>>();
            RegisterFunction(typeof(MethodActionResource), BuildMethodAction);
            RegisterFunction(typeof(DiscreteActionResource), BuildDiscreteAction);
            RegisterFunction(typeof(EmptyActionResource), BuildEmptyAction);
            RegisterFunction(typeof(InterpolateActionResource), BuildInterpolateAction);
            RegisterFunction(typeof(ParallelActionResource), BuildParallerAction);
            RegisterFunction(typeof(RepeatActionResource), BuildRepeatAction);
            RegisterFunction(typeof(SequenceActionResource), BuildSequenceAction);
            RegisterFunction(typeof(TimedActionResource), BuildTimedAction);
        }

        /// <summary>
        /// Flat table of resources; composite resources name their children by integer index into
        /// it. Assign it before building any parallel, sequence, repeat or timed resource,
        /// otherwise indexing it throws NullReferenceException. Every child id must also lie inside
        /// its bounds.
        /// </summary>
        public BaseActionResource[] ActionResources;

        /// <summary>
        /// Keyed by resource Type. The three-argument property builders are not stored here; they
        /// are reached through BuildDiscreteAction and BuildInterpolateAction.
        /// </summary>
        private readonly Dictionary<Type, Func<BaseActionResource, IReflectComponent, AbstractIntervalAction>> _buildFuncs;

        #region Discrete action functions

        /// <summary>
        /// Indexed by the Type2Int id of a property's type and filled once by the static
        /// initializer. Slots for ids not listed below stay null, which makes BuildDiscreteAction
        /// return null.
        /// </summary>
        private static readonly Func<DiscreteActionResource, IPropertyHolder, IReflectComponent, AbstractIntervalAction>[] BuildDiscreteActionFunctions = CreateDiscreteFunctionsArray();

        private static Func<DiscreteActionResource, IPropertyHolder, IReflectComponent, AbstractIntervalAction>[]
            CreateDiscreteFunctionsArray()
        {
            // BuildDiscreteAction indexes this table by funcHolder.PropertyType.TypeId, so these
            // entries are only found when those ids come from the same Type2Int.Default registry.
            var boolTypeId = Type2Int.Default.GetId<bool>();
            var floatTypeId = Type2Int.Default.GetId<float>();
            var stringTypeId = Type2Int.Default.GetId<string>();
            var intTypeId = Type2Int.Default.GetId<int>();
            var colorTypeId = Type2Int.Default.GetId<Color>();
            var colorFTypeId = Type2Int.Default.GetId<ColorF>();
            var sizeTypeId = Type2Int.Default.GetId<Size>();
            var rectangleTypeId = Type2Int.Default.GetId<Rectangle>();
            var vector2DTypeId = Type2Int.Default.GetId<Vector2D>();
            var hAlignmentTypeId = Type2Int.Default.GetId<HAlignment>();
            var vAlignmentTypeId = Type2Int.Default.GetId<VAlignment>();
            var stretchModeTypeId = Type2Int.Default.GetId<StretchMode>();
            var stretchDirectionTypeId = Type2Int.Default.GetId<StretchDirection>();
            var blurModeTypeId = Type2Int.Default.GetId<BlurMode>();
            var meshFrameTypeId = Type2Int.Default.GetId<MeshFrame>();

            // The length is LastFreeId read while this initializer runs. Each id fetched above
            // must be smaller than it, or the assignments below throw IndexOutOfRangeException.
            var functions =
                new Func<DiscreteActionResource, IPropertyHolder, IReflectComponent, AbstractIntervalAction>[
                    Type2Int.Default
                        .LastFreeId];

            // bool, float, int, Color, ColorF and Vector2D accept Add and Mult, and Size accepts
            // only Add. string, Rectangle and MeshFrame accept only Set, and the five enum-like
            // types go through the ComparableEquality wrapper.
            functions[boolTypeId] = BuildDiscreteBoolAction;
            functions[floatTypeId] = BuildDiscreteFloatAction;
            functions[stringTypeId] = BuildDiscreteSetAction<string>;
            functions[intTypeId] = BuildDiscreteIntAction;
            functions[colorTypeId] = BuildDiscreteColorAction;
            functions[colorFTypeId] = BuildDiscreteColorFAction;
            functions[sizeTypeId] = BuildDiscreteSizeAction;
            functions[rectangleTypeId] = BuildDiscreteSetAction<Rectangle>;
            functions[vector2DTypeId] = BuildDiscreteVector2DAction;
            functions[hAlignmentTypeId] = BuildDiscreteComparableEqualityAction<HAlignment>;
            functions[vAlignmentTypeId] = BuildDiscreteComparableEqualityAction<VAlignment>;
            functions[stretchModeTypeId] = BuildDiscreteComparableEqualityAction<StretchMode>;
            functions[stretchDirectionTypeId] = BuildDiscreteComparableEqualityAction<StretchDirection>;
            functions[blurModeTypeId] = BuildDiscreteComparableEqualityAction<BlurMode>;
            functions[meshFrameTypeId] = BuildDiscreteSetAction<MeshFrame>;
            
            return functions;
        }

        #endregion

        #region Interpolate action functions

        /// <summary>
        /// Same layout and type ids as the discrete table. A null slot means the property type
        /// cannot be interpolated.
        /// </summary>
        private static readonly Func<InterpolateActionResource, IPropertyHolder, IReflectComponent, AbstractIntervalAction>[] BuildInterpolateActionFunctions = CreateInterpolateFunctionsArray();

        private static Func<InterpolateActionResource, IPropertyHolder, IReflectComponent, AbstractIntervalAction>[]
            CreateInterpolateFunctionsArray()
        {
            var boolTypeId = Type2Int.Default.GetId<bool>();
            var floatTypeId = Type2Int.Default.GetId<float>();
            var stringTypeId = Type2Int.Default.GetId<string>();
            var intTypeId = Type2Int.Default.GetId<int>();
            var colorTypeId = Type2Int.Default.GetId<Color>();
            var colorFTypeId = Type2Int.Default.GetId<ColorF>();
            var sizeTypeId = Type2Int.Default.GetId<Size>();
            var rectangleTypeId = Type2Int.Default.GetId<Rectangle>();
            var vector2DTypeId = Type2Int.Default.GetId<Vector2D>();
            var hAlignmentTypeId = Type2Int.Default.GetId<HAlignment>();
            var vAlignmentTypeId = Type2Int.Default.GetId<VAlignment>();
            var stretchModeTypeId = Type2Int.Default.GetId<StretchMode>();
            var stretchDirectionTypeId = Type2Int.Default.GetId<StretchDirection>();
            var blurModeTypeId = Type2Int.Default.GetId<BlurMode>();
            var meshFrameTypeId = Type2Int.Default.GetId<MeshFrame>();

            // Sized the same way as the discrete table, so the same rule about ids below
            // LastFreeId applies.
            var functions =
                new Func<InterpolateActionResource, IPropertyHolder, IReflectComponent, AbstractIntervalAction>[
                    Type2Int.Default
                        .LastFreeId];

            functions[boolTypeId] = BuildInterpolateBoolAction;
            functions[floatTypeId] = BuildInterpolateFloatAction;
            // The explicit nulls mark types with no interpolation: string, Rectangle and the five
            // enum-like types. For them BuildInterpolateAction returns null and BuildAction throws
            // InvalidOperationException.
            functions[stringTypeId] = null;
            functions[intTypeId] = BuildInterpolateIntAction;
            functions[colorTypeId] = BuildInterpolateColorAction;
            functions[colorFTypeId] = BuildInterpolateColorFAction;
            functions[sizeTypeId] = BuildInterpolateSizeAction;
            functions[rectangleTypeId] = null;
            functions[vector2DTypeId] = BuildInterpolateVector2DAction;
            functions[hAlignmentTypeId] = null;
            functions[vAlignmentTypeId] = null;
            functions[stretchModeTypeId] = null;
            functions[stretchDirectionTypeId] = null;
            functions[blurModeTypeId] = null;
            functions[meshFrameTypeId] = BuildInterpolateMeshFrameAction;

            return functions;
        }

        #endregion

        #region Time functions

        /// <summary>
        /// Indexed by (int)TimeFunctionType. Each entry turns a resource into an easing function
        /// from time to progress.
        /// </summary>
        private static readonly Func<InterpolateActionResource, Func<float, float>>[] TimeFunctionBuilders =
            CreateTimeFunctionsArray();

        private static Func<InterpolateActionResource, Func<float, float>>[] CreateTimeFunctionsArray()
        {
            // The length is the number of enum names, which covers the cast indices only while the
            // enum values run from 0 upward without gaps. An enum value with no builder leaves a
            // null slot, and Invoke on it throws NullReferenceException.
            var timeFunctionEnumTypesCount = Enum.GetNames(typeof (TimeFunctionType)).Length;
            var functions = new Func<InterpolateActionResource, Func<float, float>>[timeFunctionEnumTypesCount];
            functions[(int) TimeFunctionType.Linear] = BuildLinearTf;
            functions[(int) TimeFunctionType.CubicBezier] = BuildCubicBezierTf;
            functions[(int) TimeFunctionType.QuadIn] = BuildQuadInTf;
            functions[(int) TimeFunctionType.QuadOut] = BuildQuadOutTf;
            functions[(int) TimeFunctionType.ParametricQuadIn] = BuildParametricQuadInTf;
            functions[(int) TimeFunctionType.ParametricQuadOut] = BuildParametricQuadOutTf;
            return functions;
        }

        #endregion

        /// <summary>
        /// One creator instance is shared by every BuildMethodAction call across all builder
        /// instances.
        /// </summary>
        private static readonly FuncActionCreator FuncActionCreator = new FuncActionCreator();

        /// <summary>
        /// Uses the indexer rather than Add, so registering a type that is already present replaces
        /// its builder instead of throwing.
        /// </summary>
        public void RegisterFunction(Type type, Func<BaseActionResource, IReflectComponent, AbstractIntervalAction> func)
        {
            _buildFuncs[type] = func;
        }

        /// <summary>
        /// A null resource makes GetType throw NullReferenceException. A missing builder and a
        /// builder that returns null (unknown property or method, or a type with no typed builder)
        /// both end in InvalidOperationException. Callers therefore never receive null.
        /// </summary>
        public AbstractIntervalAction BuildAction(BaseActionResource actionResource, IReflectComponent component)
        {
            Func<BaseActionResource, IReflectComponent, AbstractIntervalAction> func;
            _buildFuncs.TryGetValue(actionResource.GetType(), out func);
            var action = func != null ? func.Invoke(actionResource, component) : null;

            if (action == null)
                throw new InvalidOperationException();
            return action;
        }

        #region Build interpolate actions

        /// <summary>
        /// Vector2D and float are the only types here that supply a cubic function. Add sums the
        /// values and Mult uses the type's * operator; Set leaves operationFunc null, which means
        /// absolute writes.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateVector2DAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            var funcs = new Tuple
                <Func<Vector2D, Vector2D, float, Vector2D>,
                    Func<Vector2D, Vector2D, Vector2D, Vector2D, float, Vector2D>>
                (
                    Vector2D.LinearInterpolation,
                    Vector2D.CubicInterpolation
                );

            Func<Vector2D, Vector2D, Vector2D> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedInterpolateAction(res, funcs, operationFunc, funcHolder, component);
        }

        /// <summary>
        /// int has only linear interpolation. Item2 is null, so a Cubic resource leaves
        /// InterpolateFunction unassigned in BuildTypedInterpolateAction.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateIntAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            var funcs = new Tuple<Func<int, int, float, int>, Func<int, int, int, int, float, int>>
                (
                    MathHelper.LinearInterpolation,
                    null
                );

            Func<int, int, int> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedInterpolateAction(res, funcs, operationFunc, funcHolder, component);
        }

        /// <summary>
        /// float supplies both a linear and a cubic function, so a Cubic resource gets the
        /// control-point interpolation.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateFloatAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            var funcs = new Tuple<Func<float, float, float, float>, Func<float, float, float, float, float, float>>
                (
                    MathHelper.LinearInterpolation,
                    MathHelper.CubicInterpolation
                );

            Func<float, float, float> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedInterpolateAction(res, funcs, operationFunc, funcHolder, component);
        }

        /// <summary>
        /// Color, and ColorF in the next builder, are linear only. Add and Mult are mapped through
        /// each type's own operators.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateColorAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            var funcs = new Tuple<Func<Color, Color, float, Color>, Func<Color, Color, Color, Color, float, Color>>
                (
                    Color.LinearInterpolation,
                    null
                );

            Func<Color, Color, Color> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedInterpolateAction(res, funcs, operationFunc, funcHolder, component);
        }

        private static AbstractIntervalAction BuildInterpolateColorFAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            var funcs = new Tuple<Func<ColorF, ColorF, float, ColorF>, Func<ColorF, ColorF, ColorF, ColorF, float, ColorF>>
                (
                    ColorF.LinearInterpolation,
                    null
                );

            Func<ColorF, ColorF, ColorF> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedInterpolateAction(res, funcs, operationFunc, funcHolder, component);
        }

        /// <summary>
        /// Size maps only Add. Any other operation leaves operationFunc null and falls back to
        /// absolute writes.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateSizeAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            var funcs = new Tuple<Func<Size, Size, float, Size>, Func<Size, Size, Size, Size, float, Size>>
                (
                    Size.LinearInterpolation,
                    null
                );

            Func<Size, Size, Size> operationFunc = null;

            if (res.Operation == Operation.Add)
                operationFunc = (initV, v) => initV + v;

            return BuildTypedInterpolateAction(res, funcs, operationFunc, funcHolder, component);
        }

        /// <summary>
        /// MeshFrame can be interpolated only with Set. Any other operation throws
        /// InvalidOperationException before the tuple is created, and null is passed as
        /// operationFunc.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateMeshFrameAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            if (res.Operation != Operation.Set)
                throw new InvalidOperationException();

            var funcs = new Tuple
                <Func<MeshFrame, MeshFrame, float, MeshFrame>,
                    Func<MeshFrame, MeshFrame, MeshFrame, MeshFrame, float, MeshFrame>>
                (
                    MeshFrame.LinearInterpolate,
                    null
                );

            return BuildTypedInterpolateAction(res, funcs, null, funcHolder, component);
        }

        /// <summary>
        /// bool has no interpolation functions, so the tuple passed on is null. Add is XOR: an
        /// initial true combined with true writes false. Mult is AND.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateBoolAction(InterpolateActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<bool, bool, bool> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV ^ v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV & v;
                    break;
            }

            return BuildTypedInterpolateAction(res, null, operationFunc, funcHolder, component);
        }

        /// <summary>
        /// Resolves the named property on the component. An unknown name, a type id past the table
        /// or a null slot gives null, which BuildAction turns into InvalidOperationException. The
        /// cast depends on this builder being registered under InterpolateActionResource.
        /// </summary>
        private static AbstractIntervalAction BuildInterpolateAction(BaseActionResource resource,
            IReflectComponent component)
        {
            var res = (InterpolateActionResource) resource;
            var funcHolder = component.GetPropertyMap().GetPropertyHolder(res.PropertyName);

            if (funcHolder != null)
            {
                var typeId = funcHolder.PropertyType.TypeId;

                if (typeId < BuildInterpolateActionFunctions.Length)
                {
                    var buildFunc = BuildInterpolateActionFunctions[typeId];

                    if (buildFunc != null)
                        return buildFunc.Invoke(res, funcHolder, component);
                }
            }
            return null;
        }

        /// <summary>
        /// Shared by all interpolate builders. The cast of fh to IPropertyHolder&lt;S&gt; throws
        /// InvalidCastException if the holder's generic type is not S.
        /// </summary>
        private static AbstractIntervalAction BuildTypedInterpolateAction<S>(InterpolateActionResource res,
            Tuple<Func<S, S, float, S>, Func<S, S, S, S, float, S>> interpolationFunc, Func<S, S, S> operationFunc,
            IPropertyHolder fh, IReflectComponent component) where S : IEquatable<S>
        {
            InterpolateIntervalAction<S> action = null;
            var funcHolder = (IPropertyHolder<S>) fh;
            action = new InterpolateIntervalAction<S>();
            // Start and end pass the holder's DefaultValue as the third argument of Convert; the
            // control points below pass default(S) instead.
            action.StartValue = ResourceConverter.Convert(fh.PropertyType, res.StartValue, funcHolder.DefaultValue);
            action.EndValue = ResourceConverter.Convert(fh.PropertyType, res.EndValue, funcHolder.DefaultValue);
            action.Duration = res.Duration;
            // The time function is built here, so the wrong-parameter-count errors of the
            // parametric and bezier builders come up while building, not while the action runs.
            action.TimeFunction = TimeFunctionBuilders[(int) res.TimeFunction].Invoke(res);

            // With no operation the interpolated value is written as an absolute value. This
            // covers Operation.Set, and also any operation a type builder did not map, such
            // as Mult for Size.
            if (operationFunc == null)
            {
                action.ValueChange += v => funcHolder.Set(component, v);
            }
            else
            {
                // initialValue lives in the closure and is refreshed whenever Beginning is raised.
                // Each reported value is combined with that snapshot, not with the last written
                // value. Example with Add on float: property is 10 at Beginning, reported 5 writes
                // 15, reported 7 writes 17.
                var initialValue = default(S);
                action.Beginning += () => { initialValue = funcHolder.Get(component); };
                action.ValueChange += v => funcHolder.Set(component, operationFunc.Invoke(initialValue, v));
            }
            switch (res.InterpolationMethod)
            {
                // Cubic needs a non-null Item2. When Item2 is missing, InterpolateFunction is left
                // unassigned; there is no fallback to Item1.
                case InterpolationMethod.Cubic:
                    var func = interpolationFunc?.Item2;
                    if (func != null)
                    {
                        // The control points pass default(S) as the third argument of Convert,
                        // unlike the start and end values, which use DefaultValue.
                        var prevControlPoint = ResourceConverter.Convert(fh.PropertyType,
                            res.PreviousControlPoint, default(S));
                        var nextControlPoint = ResourceConverter.Convert(fh.PropertyType,
                            res.NextControlPoint, default(S));

                        // The control points are converted once and captured, so only the segment
                        // endpoints v1 and v2 and the amount change between calls.
                        action.InterpolateFunction =
                            (v1, v2, amount) => func.Invoke(prevControlPoint, v1, v2, nextControlPoint, amount);
                    }
                    break;
                default:
                    // Linear and every other method take Item1. For bool this is null because the
                    // whole tuple is null.
                    action.InterpolateFunction = interpolationFunc?.Item1;
                    break;
            }
            return action;
        }

        #endregion

        #region Build discrete actions

        /// <summary>
        /// The discrete builders follow the same operation mapping as the interpolate ones, but the
        /// action has one value, converted from res.Value, and no end value or time function.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteVector2DAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<Vector2D, Vector2D, Vector2D> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedDiscreteAction(new DiscreteIntervalAction<Vector2D>(), res, funcHolder, component,
                operationFunc);
        }

        /// <summary>
        /// float maps Add to a sum and Mult to a product. Set leaves operationFunc null for an
        /// absolute write.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteFloatAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<float, float, float> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedDiscreteAction(new DiscreteIntervalAction<float>(), res, funcHolder, component,
                operationFunc);
        }

        /// <summary>
        /// int uses plain int arithmetic for Add and Mult, so a large product wraps according to
        /// the project's overflow checking setting.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteIntAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<int, int, int> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedDiscreteAction(new DiscreteIntervalAction<int>(), res, funcHolder, component, operationFunc);
        }

        /// <summary>
        /// Color and ColorF, in the next builder, combine through their own + and * operators.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteColorAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<Color, Color, Color> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedDiscreteAction(new DiscreteIntervalAction<Color>(), res, funcHolder, component,
                operationFunc);
        }

        private static AbstractIntervalAction BuildDiscreteColorFAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<ColorF, ColorF, ColorF> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV + v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV*v;
                    break;
            }

            return BuildTypedDiscreteAction(new DiscreteIntervalAction<ColorF>(), res, funcHolder, component,
                operationFunc);
        }

        /// <summary>
        /// As in the interpolate case, Size maps only Add. Mult falls back to an absolute write of
        /// the value.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteSizeAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<Size, Size, Size> operationFunc = null;

            if (res.Operation == Operation.Add)
                operationFunc = (initV, v) => initV + v;

            return BuildTypedDiscreteAction(new DiscreteIntervalAction<Size>(), res, funcHolder, component,
                operationFunc);
        }

        /// <summary>
        /// bool Add is XOR and Mult is AND. Example: initial false with Add and true writes true;
        /// initial true with Mult and false writes false.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteBoolAction(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component)
        {
            Func<bool, bool, bool> operationFunc = null;

            switch (res.Operation)
            {
                case Operation.Add:
                    operationFunc = (initV, v) => initV ^ v;
                    break;
                case Operation.Mult:
                    operationFunc = (initV, v) => initV & v;
                    break;
            }
            return BuildTypedDiscreteAction(new DiscreteIntervalAction<bool>(), res, funcHolder, component, operationFunc);
        }

        /// <summary>
        /// Used for string, Rectangle and MeshFrame, which have no combine operation. Anything
        /// other than Set throws InvalidOperationException.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteSetAction<T>(DiscreteActionResource res,
            IPropertyHolder funcHolder, IReflectComponent component) where T : IEquatable<T>
        {
            if (res.Operation != Operation.Set)
                throw new InvalidOperationException();

            return BuildTypedDiscreteAction(new DiscreteIntervalAction<T>(), res, funcHolder, component, null);
        }

        /// <summary>
        /// Enum-like properties only carry an IComparable constraint, while
        /// BuildTypedDiscreteAction needs IEquatable&lt;T&gt;. The value is therefore wrapped in
        /// ComparableEquality&lt;T&gt; and unwrapped again when it is set. Only Operation.Set
        /// is accepted, and any other operation throws NotSupportedException.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteComparableEqualityAction<T>(DiscreteActionResource res,
                        IPropertyHolder fh, IReflectComponent component) where T : IComparable
        {
            // The wrapper type lets the generic DiscreteIntervalAction accept a T that only has an
            // IComparable constraint.
            var action = new DiscreteIntervalAction<ComparableEquality<T>>();

            if (res.Operation != Operation.Set)
                throw new NotSupportedException();

            // The cast throws InvalidCastException if the holder is not typed with T.
            var funcHolder = (IPropertyHolder<T>) fh;

            action.Duration = res.Duration;
            action.StartValue = new ComparableEquality<T>
            {
                Value = ResourceConverter.Convert(funcHolder.PropertyType, res.Value, funcHolder.DefaultValue)
            };
            action.ValueChange += v => funcHolder.Set(component, v.Value);

            return action;
        }

        /// <summary>
        /// Same lookup as BuildInterpolateAction but against the discrete table. An unknown
        /// property or an unsupported type id returns null, and BuildAction throws.
        /// </summary>
        private static AbstractIntervalAction BuildDiscreteAction(BaseActionResource resource,
                                                                  IReflectComponent component)
        {
            var res = (DiscreteActionResource) resource;
            var funcHolder = component.GetPropertyMap().GetPropertyHolder(res.PropertyName);
            if (funcHolder != null)
            {
                var typeId = funcHolder.PropertyType.TypeId;

                if (typeId < BuildDiscreteActionFunctions.Length)
                {
                    var buildFunc = BuildDiscreteActionFunctions[typeId];

                    if (buildFunc != null)
                        return buildFunc.Invoke(res, funcHolder, component);
                }
            }

            return null;
        }

        /// <summary>
        /// Uses the same choice between absolute write and combine as BuildTypedInterpolateAction.
        /// The only value set is StartValue, converted from resource.Value with the holder's
        /// DefaultValue as the third argument.
        /// </summary>
        private static AbstractIntervalAction BuildTypedDiscreteAction<T>(DiscreteIntervalAction<T> action,
            DiscreteActionResource resource, IPropertyHolder fh, IReflectComponent component,
            Func<T, T, T> operationFunc) where T : IEquatable<T>
        {
            var funcHolder = (IPropertyHolder<T>) fh;

            action.Duration = resource.Duration;
            action.StartValue = ResourceConverter.Convert(funcHolder.PropertyType, resource.Value,
                funcHolder.DefaultValue);

            if (operationFunc == null)
            {
                action.ValueChange += v => funcHolder.Set(component, v);
            }
            else
            {
                // The snapshot is refreshed whenever Beginning is raised. The combine uses that
                // value, not the value last written.
                var initialValue = default(T);
                action.Beginning += () => { initialValue = funcHolder.Get(component); };
                action.ValueChange += v => funcHolder.Set(component, operationFunc.Invoke(initialValue, v));
            }

            return action;
        }

        #endregion

        #region Build other actions

        /// <summary>
        /// Looks up the method by name. A missing method returns null, which BuildAction reports as
        /// InvalidOperationException.
        /// </summary>
        private static AbstractIntervalAction BuildMethodAction(BaseActionResource actionResource,
            IReflectComponent component)
        {
            var res = (MethodActionResource) actionResource;
            var methodHolder = component.GetMethodMap().GetMethodHolder(res.MethodName);
            if (methodHolder != null)
            {
                // The method holder's parameter types are copied in index order, so the array
                // matches the method's signature.
                var types = new Type[methodHolder.ParametersCount];

                for (var i = 0; i < methodHolder.ParametersCount; i++)
                    types[i] = methodHolder[i];

                // Type2Generic.Process receives the parameter types, a FuncActionContext
                // (component, method holder, resource parameters and DoOnEnd) and the shared
                // creator. Its result is returned unchanged.
                return Type2Generic.Process<FuncActionContext, AbstractIntervalAction>
                    (types,
                        new FuncActionContext(component, methodHolder, res.Parameters, res.DoOnEnd), FuncActionCreator);
            }
            return null;
        }

        /// <summary>
        /// Carries only a duration and reads no property or method on the component.
        /// </summary>
        private static AbstractIntervalAction BuildEmptyAction(BaseActionResource resource, IReflectComponent component)
        {
            var res = (EmptyActionResource) resource;

            return new EmptyIntervalAction(res.Duration);
        }

        /// <summary>
        /// Children are built in the order of res.Actions by calling BuildAction with the same
        /// component. If a child fails, the exception is thrown before the parallel action is
        /// created. An empty Actions array gives an empty list.
        /// </summary>
        private AbstractIntervalAction BuildParallerAction(BaseActionResource resource, IReflectComponent component)
        {
            var actions = new List<AbstractIntervalAction>();
            var res = (ParallelActionResource) resource;

            for (var i = 0; i < res.Actions.Length; i++)
            {
                var id = res.Actions[i];
                var action = BuildAction(ActionResources[id], component);
                actions.Add(action);
            }

            return new ParallelIntervalAction(actions);
        }

        /// <summary>
        /// Builds the single child at index res.Action with the same component, then wraps it
        /// together with res.Iterations.
        /// </summary>
        private AbstractIntervalAction BuildRepeatAction(BaseActionResource resource, IReflectComponent component)
        {
            var res = (RepeatActionResource) resource;

            return new RepeatIntervalAction(BuildAction(ActionResources[res.Action], component), res.Iterations);
        }

        /// <summary>
        /// Like the parallel builder; the list handed to SequenceIntervalAction keeps the order of
        /// res.Actions.
        /// </summary>
        private AbstractIntervalAction BuildSequenceAction(BaseActionResource resource, IReflectComponent component)
        {
            var actions = new List<AbstractIntervalAction>();
            var res = (SequenceActionResource) resource;

            for (var i = 0; i < res.Actions.Length; i++)
            {
                var id = res.Actions[i];
                var action = BuildAction(ActionResources[id], component);
                actions.Add(action);
            }

            return new SequenceIntervalAction(actions);
        }

        /// <summary>
        /// Builds the child at index res.Action and wraps it together with res.Duration.
        /// </summary>
        private AbstractIntervalAction BuildTimedAction(BaseActionResource resource, IReflectComponent component)
        {
            var res = (TimedActionResource) resource;

            return new TimedIntervalAction(BuildAction(ActionResources[res.Action], component), res.Duration, 1);
        }

        #endregion

        #region Build time functions

        /// <summary>
        /// The linear and the two Quad builders ignore the resource and return fixed Tweeners
        /// functions.
        /// </summary>
        private static Func<float, float> BuildLinearTf(InterpolateActionResource res)
        {
            return Tweeners.LinearOnUnitInterval;
        }

        private static Func<float, float> BuildQuadInTf(InterpolateActionResource res)
        {
            return Tweeners.Quad.EaseInOnUnitInterval;
        }

        private static Func<float, float> BuildQuadOutTf(InterpolateActionResource res)
        {
            return Tweeners.Quad.EaseOutOnUnitInterval;
        }

        /// <summary>
        /// Computes f(t) = t + k·t·(t−1). It gives 0 at t=0 and 1 at t=1 for any k, and k=0 is
        /// linear. With k=0.5 and t=0.5: 0.125 − 0.25 + 0.5 = 0.375, behind linear.
        /// </summary>
        private static Func<float, float> BuildParametricQuadInTf(InterpolateActionResource res)
        {
            if (res.TimeFunctionParameters.Length != 1)
                throw new ArgumentException("Expecting 1 parameter for parametric quad in time function");

            float k = res.TimeFunctionParameters[0];
            return t => k*t*t - k*t + t;
        }

        /// <summary>
        /// Computes f(t) = t + k·t·(1−t), the mirror of the in variant. With k=0.5 and t=0.5:
        /// −0.125 + 0.25 + 0.5 = 0.625, ahead of linear. A null parameter array makes Length throw
        /// NullReferenceException.
        /// </summary>
        private static Func<float, float> BuildParametricQuadOutTf(InterpolateActionResource res)
        {
            if (res.TimeFunctionParameters.Length != 1)
                throw new ArgumentException("Expecting 1 parameter for parametric quad out time function");

            float k = res.TimeFunctionParameters[0];
            return t => -k*t*t + k*t + t;
        }

        /// <summary>
        /// Needs exactly four parameters. The first two build the inverse mapping and the last two
        /// the forward curve. The returned function feeds t through the inverse and passes the
        /// result to the forward curve.
        /// </summary>
        private static Func<float, float> BuildCubicBezierTf(InterpolateActionResource res)
        {
            if (res.TimeFunctionParameters.Length != 4)
                throw new ArgumentException("Expecting 4 parameters for cubic bezier time function");

            Func<float, float> inverse = TimeFunctionHelper.GetInverseCubicBezierOnUnitInterval(res.TimeFunctionParameters[0], res.TimeFunctionParameters[1]);
            Func<float, float> bezier = TimeFunctionHelper.GetCubicBezierOnUnitInterval(res.TimeFunctionParameters[2], res.TimeFunctionParameters[3]);

            return t => bezier(inverse(t));
        }

        #endregion
    }
}
