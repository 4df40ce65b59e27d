// Stand-in for the Unity engine, which can't run here: a plain replacement with only the members this
// project calls. It draws nothing; example/ plays the engine's part (it makes what a scene would hold and
// calls Update as each frame does).
namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
    }

    public class Transform
    {
        public Vector3 position;
    }

    public class MonoBehaviour
    {
        public Transform transform = new Transform();
    }

    public class Camera
    {
        public float orthographicSize;
        public float aspect;
        public int pixelHeight;
    }

    public class SpriteRenderer
    {
    }
}
