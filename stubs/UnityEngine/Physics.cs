// Stand-in of the Unity engine: only what the game's scripts call.
using System;
using System.Linq;

namespace UnityEngine
{
    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);

        // No 3D physics: the ray hits the 2D collider nearest the camera whose bounds hold its x and y.
        public static bool Raycast(Ray ray, out RaycastHit hitInfo)
        {
            Collider2D hit = Object.FindObjectsOfType<Collider2D>()
                .Where(c => Math.Abs(ray.origin.x - c.bounds.center.x) <= c.bounds.extents.x && Math.Abs(ray.origin.y - c.bounds.center.y) <= c.bounds.extents.y)
                .OrderBy(c => Math.Abs(c.bounds.center.z - ray.origin.z))
                .FirstOrDefault();
            hitInfo = new RaycastHit { transform = hit?.transform };
            return !(hit is null);
        }
    }
}
