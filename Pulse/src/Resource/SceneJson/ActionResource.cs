/*
 * Defines the JSON data shapes for a scene: nodes, actions, states, transitions, rules and signal
 * events, plus blend, stencil, sampler and projection settings. It also defines JsonSceneProvider,
 * which builds a SceneResource from a parsed dictionary. Sections whose entries come in several
 * kinds carry a "type" string, and the provider looks it up in one of four name-to-class tables to
 * choose the class to deserialize into. Many fields hold ints or int arrays (action, children,
 * transitions, rule) instead of nested objects. The provider keeps every array the same length and
 * order as its JSON array.
 */
using System.Collections.Generic;

using Pulse.Json;
using Pulse.Resource.CommonJson;
using Pulse.Graphics.States;

namespace Pulse.Resource.SceneJson
{
	/// <summary>
	/// This is the base for every action kind. Type holds the same string that selects the subclass
	/// through _actionFuncs.
	/// </summary>
	public class BaseActionResource
	{
		[JsonMember("type")]
		public string Type;
	}

	public class ReferenceActionResource : BaseActionResource
	{
		[JsonMember("action")]
		public int Action;
		[JsonMember("target")]
		public int Target;
	}

	public class BlendDescriptionResource
	{
		/// <summary>
		/// The starting blend state is enabled, with Add for colour and alpha, source factors One,
		/// destination factors Zero and all channels writable. Any field that nothing assigns keeps
		/// these values.
		/// </summary>
		public BlendDescriptionResource()
		{
			Enable = true;
			SeparateAlpha = false;
			BlendFunction = BlendFunction.Add;
			BlendAlphaFunction = BlendFunction.Add;
			SourceBlendFactor = BlendFactor.One;
			SourceAlphaBlendFactor = BlendFactor.One;
			DestinationBlendFactor = BlendFactor.Zero;
			DestinationAlphaBlendFactor = BlendFactor.Zero;
			ColorWriteMask = ColorWriteMask.All;
		}

		[JsonMember("enabled")]
		public bool Enable;
		[JsonMember("separateAlpha")]
		public bool SeparateAlpha;
		[JsonMember("function")]
		public BlendFunction BlendFunction;
		[JsonMember("functionAlpha")]
		public BlendFunction BlendAlphaFunction;
		[JsonMember("sourceFactor")]
		public BlendFactor SourceBlendFactor;
		[JsonMember("sourceAlphaFactor")]
		public BlendFactor SourceAlphaBlendFactor;
		[JsonMember("destinationFactor")]
		public BlendFactor DestinationBlendFactor;
		[JsonMember("destinationAlphaFactor")]
		public BlendFactor DestinationAlphaBlendFactor;
		[JsonMember("colorWriteMask")]
		public ColorWriteMask ColorWriteMask;
	}

	/// <summary>
	/// Value is typed object, so its concrete type is whatever the deserializer produced for
	/// "value", and users of it must check that type.
	/// </summary>
	public class DiscreteActionResource : BaseActionResource
	{
		[JsonMember("value")]
		public object Value;
		[JsonMember("duration")]
		public int Duration;
		[JsonMember("operation")]
		public Operation Operation;
		[JsonMember("property")]
		public string PropertyName;
	}

	public class EmptyActionResource : BaseActionResource
	{
		[JsonMember("duration")]
		public int Duration;
	}

	/// <summary>
	/// Start, end and both control points are typed object for the same reason as
	/// DiscreteActionResource.Value.
	/// </summary>
	public class InterpolateActionResource : BaseActionResource
	{
		[JsonMember("start")]
		public object StartValue;
		[JsonMember("end")]
		public object EndValue;
		[JsonMember("duration")]
		public int Duration;
		[JsonMember("property")]
		public string PropertyName;
		[JsonMember("operation")]
		public Operation Operation;
		[JsonMember("interpolation")]
		public InterpolationMethod InterpolationMethod;
		[JsonMember("prevCP")]
		public object PreviousControlPoint;
		[JsonMember("nextCP")]
		public object NextControlPoint;
		[JsonMember("timeFunction")]
		public TimeFunctionType TimeFunction;
		[JsonMember("timeParameters")]
		public float[] TimeFunctionParameters;
	}

	/// <summary>
	/// Builds a SceneResource. Its four tables map an entry's "type" string to the class that entry
	/// is deserialized as.
	/// </summary>
	public class JsonSceneProvider
	{
		readonly Dictionary<string, System.Type> _actionFuncs;
		readonly Dictionary<string, System.Type> _stateFuncs;
		readonly Dictionary<string, System.Type> _transitionsFunc;
		readonly Dictionary<string, System.Type> _rulesFunc;

		public JsonSceneProvider()
		{
			// Action kinds are chosen here: for example, "repeat" selects RepeatActionResource and
			// "method" selects MethodActionResource. An action whose type is not a key here leaves
			// a null slot.
			_actionFuncs = new Dictionary<string, System.Type>()
			{
				{"discrete", typeof(DiscreteActionResource)},
				{"interpolate", typeof(InterpolateActionResource)},
				{"repeat", typeof(RepeatActionResource)},
				{"empty", typeof(EmptyActionResource)},
				{"timed", typeof(TimedActionResource)},
				{"parallel", typeof(ParallelActionResource)},
				{"sequence", typeof(SequenceActionResource)},
				{"method", typeof(MethodActionResource)},
				{"reference", typeof(ReferenceActionResource)}
			};

			// Only two state kinds are recognised, "state" and "final".
			_stateFuncs = new Dictionary<string, System.Type>()
			{
				{"state", typeof(StateResource)},
				{"final", typeof(FinalStateResource)}
			};

			// "rule" is the only transition kind, so any other type leaves a null slot.
			_transitionsFunc = new Dictionary<string, System.Type>()
			{
				{"rule", typeof(RuleTransitionResource)}
			};

			// The two rule kinds are "signal" and "param".
			_rulesFunc = new Dictionary<string, System.Type>()
			{
				{"signal", typeof(SignalRuleResource)},
				{"param", typeof(ParameterRuleResource)}
			};
		}

		/// <summary>
		/// Deserializes every element as the fixed type T and never looks at "type". A null array
		/// gives a null result. Otherwise the result has one slot per element, in order, and
		/// elements that are not dictionaries reach JsonDeserializer as null.
		/// </summary>
		protected T[] Deserialize<T>(object[] descriptions)
		{
			T[] data = null;
			if(descriptions != null)
			{
				data = new T[descriptions.Length];

				for(int d = 0; d < descriptions.Length; ++d)
				{
					Dictionary<string, object> dict = descriptions[d] as Dictionary<string, object>;
					data[d] = JsonDeserializer.Deserialize<T>(dict);
				}
			}
			return data;
		}

		/// <summary>
		/// The polymorphic version: each element's "type" string picks the class from functions. A
		/// slot stays null when its element is not a dictionary, has no string "type", names a key
		/// missing from the table, or deserializes to something not assignable to T. Skipped
		/// entries keep their slot, so positions still match the JSON array. For example,
		/// [{type:"empty"},{type:"bogus"},{type:"timed"}] gives [EmptyActionResource, null,
		/// TimedActionResource].
		/// </summary>
		protected T[] Deserialize<T>(object[] descriptions, Dictionary<string, System.Type> functions) where T : class
		{
			T[] data = null;
			if(descriptions != null)
			{
				data = new T[descriptions.Length];

				for(int d = 0; d < descriptions.Length; ++d)
				{
					Dictionary<string, object> dict = descriptions[d] as Dictionary<string, object>;
					if(dict != null)
					{
						object value;
						// On a missing key TryGetValue sets value to null, so the as-cast yields
						// null instead of throwing.
						dict.TryGetValue("type", out value);
						string type = value as string;
						if(type != null)
						{
							System.Type t;
							// An unknown type name leaves t null in the same way, and that slot is
							// skipped.
							functions.TryGetValue(type, out t);
							if(t != null)
							{
								data[d] = JsonDeserializer.Deserialize(t, dict) as T;
							}
						}
					}
				}
			}
			return data;
		}

		/// <summary>
		/// Reads six top-level arrays by key. A missing key, or a value that is not object[], gives
		/// a null array for that section rather than an error. A null dictionary gives a null
		/// result.
		/// </summary>
		public SceneResource GetSceneResource(Dictionary<string, object> jsonDictionary)
		{
			if(jsonDictionary != null)
			{
				// Nodes
				object value;
				// value is reused for every section. TryGetValue resets it to null on a missing
				// key, so one section's array never carries over into the next.
				jsonDictionary.TryGetValue("nodes", out value);

				object[] descriptions = value as object[];

				// Nodes and signal events each have a single fixed class, so they use the overload
				// without a type table.
				NodeResource[] nodes = Deserialize<NodeResource>(descriptions);

				// Actions
				jsonDictionary.TryGetValue("actions", out value);
				descriptions = value as object[];

				BaseActionResource[] actions = Deserialize<BaseActionResource>(descriptions, _actionFuncs);

				// States
				jsonDictionary.TryGetValue("states", out value);
				descriptions = value as object[];

				BaseStateResource[] states = Deserialize<BaseStateResource>(descriptions, _stateFuncs);

				//Transitions
				jsonDictionary.TryGetValue("transitions", out value);
				descriptions = value as object[];
				
				BaseTransitionResource[] transitions = Deserialize<BaseTransitionResource>(descriptions, _transitionsFunc);
				
				// Rules
				jsonDictionary.TryGetValue("rules", out value);
				descriptions = value as object[];

				BaseRuleResource[] rules = Deserialize<BaseRuleResource>(descriptions, _rulesFunc);

				// SignalEvents
				jsonDictionary.TryGetValue("signalEvents", out value);
				descriptions = value as object[];

				SignalEventResource[] signalEvents = Deserialize<SignalEventResource>(descriptions);

				// Arguments must follow the constructor's order: nodes, actions, states,
				// transitions, rules, signal events.
				return new SceneResource
				(
					nodes,
					actions,
					states,
					transitions,
					rules,
					signalEvents
				);
			}
			else return null;
		}
	}

	public class MethodActionResource : BaseActionResource
	{
		/// <summary>
		/// DoOnEnd starts true, so a method action without "doOnEnd" keeps true.
		/// </summary>
		public MethodActionResource() : base()
		{
			DoOnEnd = true; // For compatibility
		}

		[JsonMember("params")]
		public object[] Parameters;
		[JsonMember("method")]
		public string MethodName;
		[JsonMember("doOnEnd")]
		public bool DoOnEnd;
	}

	public class NodeResource
	{
		/// <summary>
		/// StateMachine and TransformParent start at -1, so a node that never gets them can be told
		/// apart from one holding 0.
		/// </summary>
		public NodeResource()
		{
			StateMachine = -1;
			TransformParent = -1;
		}
		[JsonMember("type")]
		public string Type;
		[JsonMember("actions")]
		public int[] Actions;
		[JsonMember("namedActions")]
		public Dictionary<string, int> NamedActions;
		[JsonMember("effect")]
		public string[] Effect;
		[JsonMember("blend")]
		public BlendDescriptionResource Blend;	
		[JsonMember("projection")]
		public ProjectionDescriptionResource Projection;
		[JsonMember("transformParent")]
		public int TransformParent;
		[JsonMember("children")]
		public int[] Children;
		[JsonMember("stateMachine")]
		public int StateMachine;
		[JsonMember("outputs")]
		public int[] Outputs;
		[JsonMember("boneIndices")]
		public int[] BoneIndices;
		[JsonMember("properties")]
		public Dictionary<string, object> Properties;
	}

	public class ParallelActionResource : BaseActionResource
	{
		[JsonMember("actions")]
		public int[] Actions;
	}

	public class ProjectionDescriptionResource
	{
		/// <summary>
		/// Starts in Parallel mode with a fresh RectangleDescription, so ParallelProjection is not
		/// null even if nothing assigns it.
		/// </summary>
		public ProjectionDescriptionResource()
		{
			Mode = ProjectionMode.Parallel;
			ParallelProjection = new RectangleDescription();
		}

		[JsonMember("mode")]
		public ProjectionMode Mode;
		[JsonMember("parallel")]
		public RectangleDescription ParallelProjection;	
	}

	public class RepeatActionResource : BaseActionResource
	{
		[JsonMember("iterations")]
		public int Iterations;
		[JsonMember("action")]
		public int Action;
	}

	public class BaseRuleResource
	{
		[JsonMember("type")]
		public string Type;
	}

	public class SignalRuleResource : BaseRuleResource
	{
		/// <summary>
		/// Parameters starts as an empty array, not null, unlike ParameterRuleResource.Parameters.
		/// </summary>
		public SignalRuleResource() : base()
		{
			Parameters = new object[0];
		}
		[JsonMember("signal")]
		public int Signal;
		[JsonMember("params")]
		public object[] Parameters;
	}

	public class ParameterRuleResource : BaseRuleResource
	{
		[JsonMember("params")]
		public object[] Parameters;
	}

	public class SamplerDescriptionResource
	{
		/// <summary>
		/// Starts with linear filtering for both min and mag, and clamp addressing on both axes.
		/// </summary>
		public SamplerDescriptionResource()
		{
			MinFilter = TextureFilter.Linear;
			MagFilter = TextureFilter.Linear;
			AddressModeU = TextureAddressMode.Clamp;
			AddressModeV = TextureAddressMode.Clamp;
		}

		[JsonMember("minFilter")]
		public TextureFilter MinFilter;
		[JsonMember("magFilter")]
		public TextureFilter MagFilter;
		[JsonMember("modeU")]
		public TextureAddressMode AddressModeU;
		[JsonMember("modeV")]
		public TextureAddressMode AddressModeV;		
	}

	/// <summary>
	/// Holds the six deserialized arrays. Any of them is null when its section was absent, and
	/// action, state, transition and rule arrays may contain null slots.
	/// </summary>
	public class SceneResource
	{
		public readonly NodeResource[] Nodes;
		public readonly BaseActionResource[] Actions;
		public readonly BaseStateResource[] States;
		public readonly BaseTransitionResource[] Transitions;
		public readonly BaseRuleResource[] Rules;
		public readonly SignalEventResource[] SignalEvents;

		public SceneResource(NodeResource[] nodes, BaseActionResource[] actions,
			BaseStateResource[] states, BaseTransitionResource[] transitions, BaseRuleResource[] rules, SignalEventResource[] signalEvents)
		{
			Nodes = nodes;
			Actions = actions;
			States = states;
			Transitions = transitions;
			SignalEvents = signalEvents;
			Rules = rules;
		}
	}

	public class SequenceActionResource : BaseActionResource
	{
		[JsonMember("actions")]
		public int[] Actions;
	}

	public class SignalEventResource
	{
		[JsonMember("signal")]
		public string SignalName;
		[JsonMember("source")]
		public int SignalSource;
		[JsonMember("sourceState")]
		public string SignalSourceState;
		[JsonMember("target")]
		public int EventTarget;
	}

	public class BaseStateResource
	{
		/// <summary>
		/// OnEnter starts at -1 instead of 0.
		/// </summary>
		public BaseStateResource()
		{
			OnEnter = -1;
		}
		[JsonMember("type")]
		public string Type;
		[JsonMember("id")]
		public string Id;
		[JsonMember("onEnter")]
		public int OnEnter;
		[JsonMember("children")]
		public int[] Children;
	}

	public class StateResource : BaseStateResource
	{
		[JsonMember("mode")]
		public ChildMode ChildMode;
		[JsonMember("transitions")]
		public int[] Transitions;
		[JsonMember("targets")]
		public int[] Targets;
	}

	public class FinalStateResource : BaseStateResource
	{
	}

	public class StencilDescriptionResource
	{
		/// <summary>
		/// The stencil starts disabled, compares Always, keeps on every outcome, uses reference 0,
		/// and sets both masks to uint.MaxValue, all bits set.
		/// </summary>
		public StencilDescriptionResource()
		{
			Enable = false;
			ReferenceValue = 0;
			Mask = uint.MaxValue;
			WriteMask = uint.MaxValue;
			Fail = StencilOperation.Keep;
			ZFail = StencilOperation.Keep;
			ZPass = StencilOperation.Keep;
			Function = Pulse.Graphics.CompareFunction.Always;
		}

		[JsonMember("enabled")]
		public bool Enable;
		[JsonMember("referenceValue")]
		public int ReferenceValue;
		[JsonMember("mask")]
		public uint Mask;
		[JsonMember("writeMask")]
		public uint WriteMask;
		[JsonMember("fail")]
		public StencilOperation Fail;
		[JsonMember("zFail")]
		public StencilOperation ZFail;
		[JsonMember("zPass")]
		public StencilOperation ZPass;
		[JsonMember("function")]
		public Pulse.Graphics.CompareFunction Function;
	}

	public class TimedActionResource : BaseActionResource
	{
		public TimedActionResource() : base()
		{
			Iterations = 1; // For compatibility
		}

		[JsonMember("duration")]
		public int Duration;
		[JsonMember("iterations")]
		public int Iterations;
		[JsonMember("action")]
		public int Action;

	}

	public class BaseTransitionResource
	{
		/// <summary>
		/// Action starts at -1 instead of 0.
		/// </summary>
		public BaseTransitionResource()
		{
			Action = -1;
		}
		[JsonMember("type")]
		public string Type;
		[JsonMember("id")]
		public string Id;
		[JsonMember("action")]
		public int Action;		
	}

	public class RuleTransitionResource : BaseTransitionResource
	{
		[JsonMember("rule")]
		public int Rule;
	}
}
