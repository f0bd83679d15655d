/*
 * Holds one shape's placement on the reels: its size text, start line and start reel, the
 * positions it covers, a step name and its scene node. Two placements are compared by value.
 */
using System.Collections.Generic;
using System.Linq;
using Pulse.Scene;

namespace Solrivex.Machines.Slots.GameComponentsProviders.GameSpecificComponents.Game115
{
    public class Game115ShapeScenePositionModel
    {
        public Game115ShapeScenePositionModel(string shapeSize, int shapeStartLine, int shapeStartReel)
        {
            ShapeSize = shapeSize;
            ShapeStartLine = shapeStartLine;
            ShapeStartReel = shapeStartReel;
        }

        public List<int> AffectedPositions { get; set; }
        public string ShapeSize { get; set; }
        public int ShapeStartLine { get; set; }
        public int ShapeStartReel { get; set; }

        public string StepToExecute { get; set; }
        public Node ShapeNode { get; set; }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            Game115ShapeScenePositionModel sceneModel = obj as Game115ShapeScenePositionModel;
            if (sceneModel == null) return false;

            // Equal only when start line, start reel, size and the sorted AffectedPositions all
            // match. Order is ignored, so {3,1,2} equals {1,2,3}, but duplicates count, and a null
            // list on either side gives false.
            if (sceneModel.ShapeStartLine == ShapeStartLine && sceneModel.ShapeStartReel == ShapeStartReel && sceneModel.ShapeSize == ShapeSize &&
                sceneModel.AffectedPositions != null && AffectedPositions != null && sceneModel.AffectedPositions.OrderBy(x => x).SequenceEqual(AffectedPositions.OrderBy(x => x)))
                return true;

            return false;
        }
    }
}
