// Stand-in of the Unity engine: only what the game's scripts call.
namespace UnityEngine
{
    // Orthographic, looking along +z.
    public class Camera : Component
    {
        public float orthographicSize = 5;

        public static Camera main => FindObjectOfType<Camera>();

        public Vector3 ScreenToWorldPoint(Vector3 point)
        {
            Vector3 at = transform.position;
            float aspect = (float)Screen.width / Screen.height;
            return new Vector3(at.x + (point.x / Screen.width * 2 - 1) * orthographicSize * aspect,
                at.y + (point.y / Screen.height * 2 - 1) * orthographicSize, at.z + point.z);
        }

        public Ray ScreenPointToRay(Vector3 point) => new Ray(ScreenToWorldPoint(new Vector3(point.x, point.y)), new Vector3(0, 0, 1));
    }
}
