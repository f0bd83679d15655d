/*
 * Turns loosely typed scene-resource values into typed property values and writes them onto
 * components. Two lookup tables indexed by Type2Int.Default ids are built once, before the class
 * is first used: ConvertersArray holds a per-type conversion delegate or null, and SettersArray
 * holds a per-type SetObject<T>. A setter call runs SetObject, then SetObject<T>, then Convert<T>,
 * then the type's converter. The property's default value is the starting value, so fields missing
 * from the input keep that default. Dictionary inputs are read by short keys such as x, y, w, h,
 * r, g, b and a, while description inputs come as dedicated resource objects.
 */
using System;
using System.Collections.Generic;
using Pulse.Components;
using Pulse.Graphics;
using Pulse.Graphics.States;
using Pulse.Renderers;
using Pulse.Resource.SceneJson;

namespace Pulse.Scene.Builders
{
    public static class ResourceConverter
    {	
		/// <summary>
		/// Indexed by Type2Int.Default id. Each non-null entry is a Func&lt;object, T, T&gt; whose
		/// T matches that id, and Convert&lt;T&gt; relies on this when it casts the entry back.
		/// </summary>
		private static readonly MulticastDelegate[] ConvertersArray = GetConvertersArray();
		/// <summary>
		/// Also indexed by type id, so SetObject picks the typed setter from a property's type id
		/// with a plain array lookup.
		/// </summary>
		private static readonly Action<IReflectComponent, IPropertyHolder, object>[] SettersArray = GetSettersArray();
		
        private static MulticastDelegate[] GetConvertersArray()
        {
			int boolConverter = Type2Int.Default.GetId<bool>();
			int floatConverter = Type2Int.Default.GetId<float>();
			int stringConverter = Type2Int.Default.GetId<string>();
			int intConverter = Type2Int.Default.GetId<int>();
			int colorConverter = Type2Int.Default.GetId<Color>();
			int colorFConverter = Type2Int.Default.GetId<ColorF>();
			int sizeConverter = Type2Int.Default.GetId<Size>();
			int rectangleConverter = Type2Int.Default.GetId<Rectangle>();
			int rectangleFConverter = Type2Int.Default.GetId<RectangleF>();
			int vector2DConverter = Type2Int.Default.GetId<Vector2D>();
			int hAlignmentConverter = Type2Int.Default.GetId<HAlignment>();
			int vAlignmentConverter = Type2Int.Default.GetId<VAlignment>();
			int stretchModeConverter = Type2Int.Default.GetId<StretchMode>();
			int stretchDirectionConverter = Type2Int.Default.GetId<StretchDirection>();
			int blurModeConverter = Type2Int.Default.GetId<BlurMode>();
			int blendDescriptionConverter = Type2Int.Default.GetId<BlendDescription>();
			int stencilDescriptionConverter = Type2Int.Default.GetId<StencilDescription>();
			int samplerDescriptionConverter = Type2Int.Default.GetId<SamplerDescription>();
			int projectionDescriptionConverter = Type2Int.Default.GetId<ProjectionDescription>();
			int meshFrameConverter = Type2Int.Default.GetId<MeshFrame>();
			int textFormattingModeConverter = Type2Int.Default.GetId<TextFormattingMode>();

			
			// The length is read after every id above has been fetched. Each id must be below
			// LastFreeId, or the assignments throw IndexOutOfRangeException. Ids of types not
			// listed here stay null.
			var result = new MulticastDelegate[Type2Int.Default.LastFreeId];
			result[boolConverter] = new Func<object, bool, bool>(BoolConvert);
			result[floatConverter] = new Func<object, float, float>(FloatConvert);
			// There is no converter for string or int. Convert<T> returns a value already of that
			// type as it is, and any other input falls back to the starting value. For example, a
			// boxed decimal 2.5 for an int property yields the default.
			result[stringConverter] = null;
			result[intConverter] = null;
			result[colorConverter] = new Func<object, Color, Color>(ColorConvert);
			result[colorFConverter] = new Func<object, ColorF, ColorF>(ColorFConvert);
			result[sizeConverter] = new Func<object, Size, Size>(SizeConvert);
			result[rectangleConverter] = new Func<object, Rectangle, Rectangle>(RectangleConvert);
			result[rectangleFConverter] = new Func<object, RectangleF, RectangleF>(RectangleFConvert);
			result[vector2DConverter] = new Func<object, Vector2D, Vector2D>(Vector2DConvert);
			// One generic EnumConvert serves every enum type; each Func type fixes which closed
			// instance the delegate binds to.
			result[hAlignmentConverter] = new Func<object, HAlignment, HAlignment>(EnumConvert);
			result[vAlignmentConverter] = new Func<object, VAlignment, VAlignment>(EnumConvert);
			result[stretchModeConverter] = new Func<object, StretchMode, StretchMode>(EnumConvert);
			result[stretchDirectionConverter] = new Func<object, StretchDirection, StretchDirection>(EnumConvert);
			result[blurModeConverter] = new Func<object, BlurMode, BlurMode>(EnumConvert);
			result[blendDescriptionConverter] = new Func<object, BlendDescription, BlendDescription>(BlendDescriptionConvert);
			result[stencilDescriptionConverter] = new Func<object, StencilDescription, StencilDescription>(StencilDescriptionConvert);
			result[samplerDescriptionConverter] = new Func<object, SamplerDescription, SamplerDescription>(SamplerDescriptionConvert);
			result[projectionDescriptionConverter] = new Func<object, ProjectionDescription, ProjectionDescription>(ProjectionDescriptionConvert);
			result[meshFrameConverter] = new Func<object, MeshFrame, MeshFrame>(MeshFrameConvert);
			result[textFormattingModeConverter] = new Func<object, TextFormattingMode, TextFormattingMode>(EnumConvert);
            return result;
        }
		
        private static Action<IReflectComponent, IPropertyHolder, object>[] GetSettersArray()
        {
			int boolConverter = Type2Int.Default.GetId<bool>();
			int floatConverter = Type2Int.Default.GetId<float>();
			int stringConverter = Type2Int.Default.GetId<string>();
			int intConverter = Type2Int.Default.GetId<int>();
			int colorConverter = Type2Int.Default.GetId<Color>();
			int colorFConverter = Type2Int.Default.GetId<ColorF>();
			int sizeConverter = Type2Int.Default.GetId<Size>();
			int rectangleConverter = Type2Int.Default.GetId<Rectangle>();
			int rectangleFConverter = Type2Int.Default.GetId<RectangleF>();
			int vector2DConverter = Type2Int.Default.GetId<Vector2D>();
			int hAlignmentConverter = Type2Int.Default.GetId<HAlignment>();
			int vAlignmentConverter = Type2Int.Default.GetId<VAlignment>();
			int stretchModeConverter = Type2Int.Default.GetId<StretchMode>();
			int stretchDirectionConverter = Type2Int.Default.GetId<StretchDirection>();
			int blurModeConverter = Type2Int.Default.GetId<BlurMode>();
			int blendDescriptionConverter = Type2Int.Default.GetId<BlendDescription>();
			int stencilDescriptionConverter = Type2Int.Default.GetId<StencilDescription>();
			int samplerDescriptionConverter = Type2Int.Default.GetId<SamplerDescription>();
			int projectionDescriptionConverter = Type2Int.Default.GetId<ProjectionDescription>();
			int meshFrameConverter = Type2Int.Default.GetId<MeshFrame>();
			int textFormattingModeConverter = Type2Int.Default.GetId<TextFormattingMode>();
			
			
			// Unlike the converters, string and int get setters here, so their values still reach
			// Convert<T> and its same-type shortcut.
			var result = new Action<IReflectComponent, IPropertyHolder, object>[Type2Int.Default.LastFreeId];
			result[boolConverter] = SetObject<bool>;
			result[floatConverter] = SetObject<float>;
			result[stringConverter] = SetObject<string>;
			result[intConverter] = SetObject<int>;
			result[colorConverter] = SetObject<Color>;
			result[colorFConverter] = SetObject<ColorF>;
			result[sizeConverter] = SetObject<Size>;
			result[rectangleConverter] = SetObject<Rectangle>;
			result[rectangleFConverter] = SetObject<RectangleF>;
			result[vector2DConverter] = SetObject<Vector2D>;
			result[hAlignmentConverter] = SetObject<HAlignment>;
			result[vAlignmentConverter] = SetObject<VAlignment>;
			result[stretchModeConverter] = SetObject<StretchMode>;
			result[stretchDirectionConverter] = SetObject<StretchDirection>;
			result[blurModeConverter] = SetObject<BlurMode>;
			result[blendDescriptionConverter] = SetObject<BlendDescription>;
			result[stencilDescriptionConverter] = SetObject<StencilDescription>;
			result[samplerDescriptionConverter] = SetObject<SamplerDescription>;
			result[projectionDescriptionConverter] = SetObject<ProjectionDescription>;
			result[meshFrameConverter] = SetObject<MeshFrame>;
			result[textFormattingModeConverter] = SetObject<TextFormattingMode>;
			return result;
        }

        public static void SetObject(IReflectComponent instance, IPropertyHolder property, object value)
        {
            // An id whose slot is null is silently ignored. An id at or beyond the table length
            // throws IndexOutOfRangeException.
            SettersArray[property.PropertyType.TypeId]?.Invoke(instance, property, value);
        }

        public static void SetObject<T>(IReflectComponent instance, IPropertyHolder property, object value)
        {
			// The holder must implement IPropertyHolder<T> for the T chosen by its type id, or the
			// cast throws InvalidCastException.
			var p = (IPropertyHolder<T>) property;
            // DefaultValue is the base for conversion, so a null input or keys missing from a
            // dictionary leave the default in place. For example, {"x": 3} over a default of X 1,
            // Y 2 gives X 3, Y 2.
            var v = Convert<T>(p.PropertyType, value, p.DefaultValue);
            p.Set(instance, v);
        }

		
		
		public static T Convert<T>(object obj)
        {
            // A null input gives default(T) at once. Any other input is converted on top of
            // default(T), so fields it does not mention keep their default values.
            return obj == null ? default : Convert<T>(obj, default);
        }

        public static T Convert<T>(object fromObj, T inObj)
        {
            // The PropertyType is built here from T, so the converter is chosen by T rather than
            // by a property holder.
            return Convert(new PropertyType(typeof(T), Type2Int.Default.GetId<T>()), fromObj, inObj);
        }

        public static T Convert<T>(PropertyType propertyType, object fromObj, T inObj)
        {
            // Order matters. A null input keeps the starting value, and an input of exactly type T
            // is returned unchanged (derived types do not count). Only after these checks is the
            // table consulted.
            if (fromObj == null) return inObj;
            if (fromObj.GetType() == typeof(T)) return (T)fromObj;
            // The cast throws InvalidCastException if propertyType.TypeId belongs to a type other
            // than T. A null slot skips conversion and returns inObj.
            var converter = (Func<object, T, T>)ConvertersArray[propertyType.TypeId];
            if (converter != null) inObj = converter(fromObj, inObj);
            return inObj;	
        }

        private static T EnumConvert<T>(object fromObj, T inObj)
        {
            // The input must be a string. Enum.Parse matches names case-sensitively and throws
            // ArgumentException on an unknown name, and a non-string input throws
            // InvalidCastException. inObj is ignored.
            return (T)Enum.Parse(typeof(T), (string)fromObj);
        }

        private static bool BoolConvert(object fromObj, bool inObj)
        {
            // bool.Parse accepts "true" or "false" in any letter case. Other inputs go through
            // System.Convert.ToBoolean, where a nonzero number gives true.
            if (fromObj is string str ) return bool.Parse(str);
            return System.Convert.ToBoolean(fromObj);
        }
		
		private static float FloatConvert(object fromObj, float inObj)
		{
			// Accepts only a boxed decimal, narrowed to float, or a boxed int. Any other boxed
			// type, such as long or double, makes the unbox throw InvalidCastException.
			if (fromObj is decimal f ) return (float)f;
			return (int)fromObj;
		}

        private static Vector2D Vector2DConvert(object fromObj, Vector2D inObj)
        {
            // An input that is not a string-keyed dictionary returns inObj unchanged.
            if (fromObj is Dictionary<string, object> obj)
            {
                // TryGetValue leaves val null for a missing key, so an absent coordinate keeps
                // inObj's value. A present value must be a boxed decimal or int.
                obj.TryGetValue("x", out var val);	
                if (val != null) inObj.X = val is decimal f1 ? (float)f1 : (int)val;
				
                obj.TryGetValue("y", out val);	
                if (val != null) inObj.Y = val is decimal f1 ? (float)f1 : (int)val;
            }
            return inObj;
        }
		
        private static MeshFrame MeshFrameConvert(object fromObj, MeshFrame inObj)
        {
            if (fromObj is Dictionary<string, object> obj)
            {
                obj.TryGetValue("from", out var val);	
                // Frame numbers must be boxed int, while amount may also be a decimal.
                if (val != null) inObj.FromFrame = (int)val;
				
                obj.TryGetValue("to", out val);	
                if (val != null) inObj.ToFrame = (int)val;
				
                obj.TryGetValue("amount", out val);	
                if (val != null) inObj.Amount = val is decimal f1 ? (float)f1 : (int)val;
            } 
			
            return inObj;
        }
		
		private static Color ColorConvert(object fromObj, Color inObj)
        {
            if (fromObj is Dictionary<string, object> obj)
            {
                obj.TryGetValue("r", out var val);	
                // Each channel is unboxed as int and narrowed to byte. In an unchecked context,
                // 300 becomes 44 (300 − 256). A decimal value throws InvalidCastException.
                if (val != null)  inObj.R = (byte)(int)val;
				
                obj.TryGetValue("g", out val);	
                if (val != null)  inObj.G = (byte)(int)val;
				
                obj.TryGetValue("b", out val);	
                if (val != null)  inObj.B = (byte)(int)val;
				
                obj.TryGetValue("a", out val);	
                if (val != null)  inObj.A = (byte)(int)val;
            }
            return inObj;
        }
		
        private static ColorF ColorFConvert(object fromObj, ColorF inObj)
        {
            if (fromObj is Dictionary<string, object> obj)
            {
                obj.TryGetValue("r", out var val);	
                // Float channels are taken as written, with no clamping to a range; each may be a
                // decimal or an int.
                if (val != null) inObj.R = val is decimal f1 ? (float)f1 : (int)val;
				
                obj.TryGetValue("g", out val);	
                if (val != null) inObj.G = val is decimal f1 ? (float)f1 : (int)val;
				
                obj.TryGetValue("b", out val);	
                if (val != null) inObj.B = val is decimal f1 ? (float)f1 : (int)val;
				
                obj.TryGetValue("a", out val);	
                if (val != null) inObj.A = val is decimal f1 ? (float)f1 : (int)val;
            }
            return inObj;
        }
		
		private static Size SizeConvert(object fromObj, Size inObj)
        {
            if (fromObj is Dictionary<string, object> obj)
            {
                obj.TryGetValue("w", out var val);	
                // Integer-only: a decimal width such as 2.5 throws InvalidCastException on the int
                // unbox.
                if (val != null)  inObj.Width = (int)val;
				
                obj.TryGetValue("h", out val);	
                if (val != null) inObj.Height = (int)val;
            }
            return inObj;
        }
		
        private static Rectangle RectangleConvert(object fromObj, Rectangle inObj)
        {
            if (fromObj is Dictionary<string, object> obj)
            {
                obj.TryGetValue("x", out var val);	
                // Follows the same int-only rule as SizeConvert, with x and y added for the
                // position.
                if (val != null)  inObj.X = (int)val;
				
                obj.TryGetValue("y", out val);	
                if (val != null) inObj.Y = (int)val;
				
                obj.TryGetValue("w", out val);	
                if (val != null)  inObj.Width = (int)val;
				
                obj.TryGetValue("h", out val);	
                if (val != null) inObj.Height = (int)val;
            }
            return inObj;
        }
		
		private static RectangleF RectangleFConvert(object fromObj, RectangleF inObj)
        {
            if (fromObj is Dictionary<string, object> obj)
            {
                obj.TryGetValue("x", out var val);	
                // Every component accepts a decimal or an int, unlike the int-only
                // RectangleConvert.
                if (val != null) inObj.X = val is decimal f1 ? (float)f1 : (int)val;
				
                obj.TryGetValue("y", out val);	
                if (val != null) inObj.Y = val is decimal f1 ? (float)f1 : (int)val;
				
                obj.TryGetValue("w", out val);	
                if (val != null) inObj.Width = val is decimal f1 ? (float)f1 : (int)val;
				
                obj.TryGetValue("h", out val);	
                if (val != null) inObj.Height = val is decimal f1 ? (float)f1 : (int)val;
            }
            return inObj;
        }

        private static ProjectionDescription ProjectionDescriptionConvert(object fromObj, ProjectionDescription inObj)
        {	
            // Expects a parsed ProjectionDescriptionResource rather than a dictionary. Any other
            // input leaves inObj as it is.
            if (fromObj is ProjectionDescriptionResource obj)
            {
                inObj.Mode = obj.Mode;
                // The resource's rectangle is copied component by component into a new RectangleF.
                inObj.ParallelProjection = new RectangleF(	obj.ParallelProjection.X, obj.ParallelProjection.Y, 
															obj.ParallelProjection.Width, obj.ParallelProjection.Height);
            }
            return inObj;
        }
		
		private static BlendDescription BlendDescriptionConvert(object fromObj, BlendDescription inObj)
        {
            if (fromObj is BlendDescriptionResource obj)
            {
                inObj.Enable = obj.Enable;
                inObj.BlendFunction = obj.BlendFunction;
                inObj.SourceBlendFactor = obj.SourceBlendFactor;
                inObj.DestinationBlendFactor = obj.DestinationBlendFactor;
                inObj.ColorWriteMask = obj.ColorWriteMask;
                // Without SeparateAlpha, the alpha channel reuses the color function and factors,
                // so the resource's alpha fields are ignored.
                if (obj.SeparateAlpha)
                {
                    inObj.BlendAlphaFunction = obj.BlendAlphaFunction;
                    inObj.SourceAlphaBlendFactor = obj.SourceAlphaBlendFactor;
                    inObj.DestinationAlphaBlendFactor = obj.DestinationAlphaBlendFactor;
                }
                else
                {
                    inObj.BlendAlphaFunction = obj.BlendFunction;
                    inObj.SourceAlphaBlendFactor = obj.SourceBlendFactor;
                    inObj.DestinationAlphaBlendFactor = obj.DestinationBlendFactor;
                }
            }
            return inObj;
        }
		
        private static StencilDescription StencilDescriptionConvert(object fromObj, StencilDescription inObj)
        {	
            if (fromObj is StencilDescriptionResource obj)
            {
                // Each stencil field is copied as is from the resource, with no validation or
                // defaulting.
                inObj.Enable = obj.Enable;
                inObj.ReferenceValue = obj.ReferenceValue;
                inObj.Function = obj.Function;
                inObj.Fail = obj.Fail;
                inObj.Mask = obj.Mask;
                inObj.WriteMask = obj.WriteMask;
                inObj.ZFail = obj.ZFail;
                inObj.ZPass = obj.ZPass;
            }
            return inObj;
        }
		
        private static SamplerDescription SamplerDescriptionConvert(object fromObj, SamplerDescription inObj)
        {	
            if (fromObj is SamplerDescriptionResource obj)
            {
                // Only the filters and the U and V address modes are copied. Any other fields the
                // description has keep their inObj values.
                inObj.MinFilter = obj.MinFilter;
                inObj.MagFilter = obj.MagFilter;
                inObj.AddressModeU = obj.AddressModeU;
                inObj.AddressModeV = obj.AddressModeV;
            }
            return inObj;
        }
    }
}
