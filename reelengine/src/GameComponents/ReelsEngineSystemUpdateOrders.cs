/*
 * Holds the UpdateOrder values that MultiSceneReelsEngineV2.CreateSystems gives its systems. They
 * rise from 100 for CommandSystem to 10000 for AnimationSystem, in the same order the systems are
 * registered there.
 */
namespace ReelEngine.GameComponents
{
    public class ReelsEngineSystemUpdateOrders
    {
        public static int CommandSystemUpdateOrder = 100;
        public static int AccelerationSystemUpdateOrder = 200;
        public static int BeforeBrakingSystemUpdateOrder = 300;
        public static int CheckIconUpdateOrder = 350;
        public static int BrakingSystemUpdateOrder = 400;
        public static int AfterBrakingUpdateOrder = 500;
        public static int MovementSystemUpdateOrder = 600;
        public static int PortalUpdateOrder = 700;
        public static int PlacmentUpdateOrder = 800;
        public static int RenderUpdateOrder = 900;
	    public static int AnimationUpdateOrder = 10000;
    }
}
