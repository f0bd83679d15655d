/*
 * Draws frame overlays over runs of adjacent marked rows on a reel, and a separate collect frame
 * for each reel. ShowFrames scans one reel top to bottom and merges each run of marked positions
 * into a single frame whose asset is chosen by run length. It reuses, replaces or creates frames
 * as needed, and starts hide animations for frames whose position is no longer marked. _framesMap,
 * _framesPool and the Frames list are shared state: InitializeFrame adds an IconsInfo entry, and
 * DeinitializeNode removes that entry and pools the node. RemoveAllFrames waits until no hide is
 * pending, then clears everything.
 */
using System.Linq;
using Solrivex.Common.Util;
using Pulse;
using Pulse.Actions;
using Pulse.Actions.Interval;
using Pulse.Components;
using Pulse.Content;
using Pulse.Entities;
using Pulse.Events;
using Pulse.Scene;
using ReelEngine.Actions;
using ReelEngine.DefaultGame.GameComponents;
using ReelEngine.DefaultGame.GameComponentsProviders;
using ReelEngine.GameComponents;
using ReelEngine.GameComponentsProviders;
using reelengine.pcl;
using reelengine.pcl.src.GameComponentsProviders;
using System;
using System.Collections.Generic;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game155
{
	internal class Game155FrameFeatureController : FlyActionHelper
	{
		private ServiceContainer _container;
		private readonly Node _gameNode;
		/// <summary>
		/// Maps frame length 1 to 4 to a content asset name. Key 4 is also loaded as the collect
		/// frame.
		/// </summary>
		private readonly Dictionary<int, string> _framesManagers;
		/// <summary>
		/// Key is the position of the top row of a run. The value holds the run length and the
		/// frame node.
		/// </summary>
		private readonly Dictionary<int, Tuple<int, Node>> _framesMap;
		private readonly MultiSceneReelsEngine _reelEngine;
		private readonly ISlotContentManagerProvider _slotContentManagerProvider;
		/// <summary>
		/// Nodes released by DeinitializeNode, keyed by length, so InitializeFrame can reuse them
		/// instead of loading again.
		/// </summary>
		private List<KeyValuePair<int, Node>> _framesPool;
		protected readonly IReelSoundModel _reelsSoundModel;

		public List<IconsInfo> Frames { get; set; }
		/// <summary>
		/// Number of hide animations still running. It is raised when a hide starts and lowered in
		/// that hide's Done handler.
		/// </summary>
		private int _counter = 0;
		/// <summary>
		/// Positions already hiding, so a repeated ShowFrames call neither sends a second hide nor
		/// attaches a second handler.
		/// </summary>
		private readonly HashSet<int> _hidingPositions = new HashSet<int>();

		public Game155FrameFeatureController(ServiceContainer container, List<string> frameManager) : base(container)
		{
			_container = container;
			_gameNode = container.GetService<ISlotGame>().GameNode;

			_framesManagers = new Dictionary<int, string>();
			_framesMap = new Dictionary<int, Tuple<int, Node>>();
			for (var i = 1; i <= 4; i++)
			{
				// The list must hold at least four names: entry i-1 becomes the asset for length
				// i.
				_framesManagers.Add(i, frameManager[i-1]);
			}

			_reelEngine = container.GetService<ISlotGameEngineProvider>().GameEngine as MultiSceneReelsEngine;
			_slotContentManagerProvider = container.GetService<ISlotContentManagerProvider>();
			_reelsSoundModel = container.GetService<IReelSoundModelProvider>().RegularSpinsSoundModel;

			_framesPool = new List<KeyValuePair<int, Node>>();
			Frames = new List<IconsInfo>();
		}
		
		public bool IsAnimationsFinished => _counter == 0;

		public void ShowFrames(int reel, List<int> positions, bool isNeedToAnticipate)
		{
			// Example with LineCount 4 and rows 1 and 2 marked: at i=1 the run length is 2, so one
			// frame is keyed on row 1's position. i then jumps to 2, and the loop's increment
			// continues at row 3.
			for (var i = 0; i < _reelEngine.ReelConfig.LineCount; i++)
			{
				var currentPosition = _reelEngine.GetPosition(reel, i);
				if (positions.Contains(currentPosition))
				{
					var length = 1;
					for (var j = i + 1; j < _reelEngine.ReelConfig.LineCount; j++)
					{
						if (positions.Contains(_reelEngine.GetPosition(reel, j)))
						{
							length++;
							// A frame already keyed on a lower row of the run is absorbed into the
							// run's top frame, so it is pooled and dropped from the map.
							if (_framesMap.ContainsKey(_reelEngine.GetPosition(reel, j)))
							{
								DeinitializeNode(_framesMap[_reelEngine.GetPosition(reel, j)].Item2, reel,  j, _framesMap[_reelEngine.GetPosition(reel, j)].Item1);
								_framesMap.Remove(_reelEngine.GetPosition(reel, j));
							}
						}
						else
						{
							break;
						}
					}

					if (_framesMap.ContainsKey(currentPosition))
					{
						// The run length changed, so the old frame is pooled and a frame of the
						// new length takes its place under the same key.
						if (_framesMap[currentPosition].Item1 != length)
						{
							DeinitializeNode(_framesMap[currentPosition].Item2, _reelEngine.GetReelByPosition(currentPosition), _reelEngine.GetLineByPosition(currentPosition), _framesMap[currentPosition].Item1);
							var newChild = InitializeFrame(length, currentPosition);
							var animation = isNeedToAnticipate ? "show" : "show_simple";
							newChild.StateMachine.SendEvent(new ParamEvent<string>(animation));
							_framesMap[currentPosition] = new Tuple<int, Node>(length, newChild);
						}
						else
						{
							var state = isNeedToAnticipate ? "idle" : "idle_simple";
							// Same length: the idle state is entered only if it is not already
							// active, so the current animation is not restarted.
							if (!_framesMap[currentPosition].Item2.StateMachine.AnyActiveState(st => (st.Id == state)))
								_framesMap[currentPosition].Item2.StateMachine.SendEvent(new ParamEvent<string>(state));
						}
					}
					else
					{
						var newChild = InitializeFrame(length, currentPosition);
						var animation = isNeedToAnticipate ? "show" : "show_simple";
						newChild.StateMachine.SendEvent(new ParamEvent<string>(animation));
						_framesMap.Add(currentPosition, new Tuple<int, Node>(length, newChild));
					}
					// Skips the rows already covered by this frame; the loop's own i++ then moves
					// to the row just past the run, so a leftover frame there can still be hidden.
					i += length - 1;
				}
				else
				{
					// An unmarked row whose frame is not yet hiding starts a hide.
					if (_framesMap.ContainsKey(currentPosition) && !_hidingPositions.Contains(currentPosition))
					{
						// Picks the hide variant that matches whether the frame currently sits in
						// a "simple" state.
						var state = _framesMap[currentPosition].Item2.StateMachine.AnyActiveState(st => st.Id.Contains("simple")) ? "hide_simple" : "hide";
						for (var j = 0; j < Frames.Count; j++)
						{
							if (Frames[j].ReelIndex == _reelEngine.GetReelByPosition(currentPosition) && Frames[j].LineIndex == _reelEngine.GetLineByPosition(currentPosition))
							{
								var temp = Frames[j];
								// Changes the entry's draw order from the 350 set in
								// InitializeFrame to 250 while it hides.
								temp.DrawOrder = 250;
								Frames[j] = temp;
							}
						}
						_framesMap[currentPosition].Item2.StateMachine.SendEvent(new ParamEvent<string>(state));
						_counter++;
						_hidingPositions.Add(currentPosition);
						// Declared as null first so the lambda can refer to itself and unsubscribe
						// after running once.
						Action hideDone = null;
						hideDone = () =>
						{
							_counter = _counter - 1;
							_hidingPositions.Remove(currentPosition);
							_framesMap[currentPosition].Item2.StateMachine.FindStateById(state).EnterAction.Done -= hideDone;
							// Only after the hide animation finishes is the node pooled and its
							// map entry removed.
							DeinitializeNode(_framesMap[currentPosition].Item2, _reelEngine.GetReelByPosition(currentPosition), _reelEngine.GetLineByPosition(currentPosition), _framesMap[currentPosition].Item1);
							_framesMap.Remove(currentPosition);
						};
						_framesMap[currentPosition].Item2.StateMachine.FindStateById(state).EnterAction.Done += hideDone;
					}
				}
			}
		}

		public void ShowCollectFrame(int reel)
		{
			LoadCollectFrame(reel);
		}

		public void HideCollectFrame(int reel)
		{
			// The collect frame is found by the id LoadCollectFrame gave it. UnloadCollectFrame
			// does nothing for a null or detached node.
			UnloadCollectFrame(_gameNode.FindById("contestMovingNode").FindById($"collectFrame_{reel}"));
			_reelsSoundModel.GetSoundInstance("frame").Stop("");
		}

		/// <summary>
		/// The returned action first blocks until _counter is zero, so no pending hide handler runs
		/// against a cleared map. It then pools every frame.
		/// </summary>
		public AbstractAction RemoveAllFrames()
		{
			return new SequenceAction(
				new ConditionAction(() => IsAnimationsFinished),
				new FuncIntervalAction(() =>
				{
					foreach (var frame in _framesMap)
					{
						DeinitializeNode(_framesMap[frame.Key].Item2, _reelEngine.GetReelByPosition(frame.Key), _reelEngine.GetLineByPosition(frame.Key), _framesMap[frame.Key].Item1);
					}
					_framesMap.Clear();
				}, true));
		}

		private Node LoadCollectFrame(int reel)
		{
			// The collect frame reuses the asset registered for length 4 and is not taken from the
			// pool.
			var collectFrame = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_framesManagers[4]);
			collectFrame.Initialize();
			collectFrame.Visible = true;
			collectFrame.Id = $"collectFrame_{reel}";
			// Attached beside "snow_holder" and drawn at 9999, above the reel frames drawn at 9.
			_gameNode.FindById("snow_holder").Parent.AddChild(collectFrame);
			collectFrame.DrawOrder = 9999;
			// Placed on the reel's row 0, centred on the icon.
			var pos = GetInitialMovingScenePosition(_reelEngine.GetPosition(reel, 0), GetIconCenterPossitionOffset());
			collectFrame.TransformModel.Position = pos;
			collectFrame.StateMachine.SendEvent(new ParamEvent<string>("show"));
			// Stopping before playing restarts the sound if it is already playing.
			_reelsSoundModel.GetSoundInstance("frame").Stop("");
			_reelsSoundModel.GetSoundInstance("frame").Play("");
			return collectFrame;
		}

		public Vector2D GetInitialMovingScenePosition(int positionOnReels, Vector2D offset)
		{
			var provider = _container.GetService<IGameResourcesProvider>() as GameResourcesProvider;

			var reel = positionOnReels % (int)_reelEngine.ReelConfig.ReelCount;
			var line = positionOnReels / (int)_reelEngine.ReelConfig.ReelCount;

			var positionComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
			var entity = _reelEngine.GetReelStopedEntities(reel, line).FirstOrDefault();
			// With no stopped entity at that cell, the result is the origin and not an offset
			// position.
			if (entity == null)
				return Vector2D.Zero;
			var result = entity.Get<Vector2D>(positionComponentIndex) + offset;
			var positionModel = provider.AnimIconsHolder.TransformModel.Position;
			// The entity position is taken relative to AnimIconsHolder, so the holder's own
			// position is added.
			result += positionModel;
			return result;
		}

		private void UnloadCollectFrame(Node targetNode)
		{
			if (targetNode != null && targetNode.Parent != null)
			{
				// The node is removed from its parent and deinitialized, not pooled, so each show
				// loads a fresh collect frame.
				targetNode.Parent.RemoveChild(targetNode, ComponentRemoveMode.Deinitialize);
				targetNode.Deinitialize();
			}
		}

		private Node InitializeFrame(int length, int pos)
		{
			Node newChild;

			// Prefers a pooled node of the same length and removes that pool entry, otherwise
			// loads the asset for that length.
			if (_framesPool.Any(x=>x.Key == length))
			{
				newChild = _framesPool.FirstOrDefault(x => x.Key == length).Value;
				_framesPool.Remove(_framesPool.FirstOrDefault(x => x.Key == length));
			}
			else
				newChild = _slotContentManagerProvider.GetSlotContentManager().Load<Node>(_framesManagers[length]);

			newChild.Initialize();
			newChild.Visible = true;
			newChild.DrawOrder = 9;
			var positionComponentIndex = _reelEngine.EntityEngine.GetComponentIndex("Position");
			var entity = _reelEngine.GetReelStopedEntities(_reelEngine.GetReelByPosition(pos), _reelEngine.GetLineByPosition(pos)).FirstOrDefault();
			// Centred on the stopped icon at the frame's top row.
			var position = entity.Get<Vector2D>(positionComponentIndex) + GetIconCenterPossitionOffset();
			var newInfo = new IconsInfo
			{
				DrawIndex = 50,
				DrawOrder = 350,
				Position = position,
				ReelIndex = _reelEngine.GetReelByPosition(pos),
				LineIndex = _reelEngine.GetLineByPosition(pos),
				Icon = newChild
			};
			Frames.Add(newInfo);
			return newChild;
		}

		private void DeinitializeNode(Node targetNode, int reel, int line, int length)
		{
			// The node stays attached and is only pooled. The first Frames entry for that reel and
			// line is removed.
			_framesPool.Add(new KeyValuePair<int, Node>(length, targetNode));
			Frames.Remove(Frames.FirstOrDefault(x => x.ReelIndex == reel && x.LineIndex == line));
		}
	}
}
