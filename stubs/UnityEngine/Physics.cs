// Stand-in for the Unity engine: vectors, cameras and the box colliders that clicks are tested
// against. A screen point is the world x,y; a camera's ray runs from there along +z.
using System;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static float Distance(Vector3 a, Vector3 b)
        {
            Vector3 d = a - b;
            return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    /// <summary>A ray from origin along +z.</summary>
    public struct Ray
    {
        public Vector3 origin;

        public Ray(Vector3 origin)
        {
            this.origin = origin;
        }
    }

    public struct RaycastHit
    {
        public Collider collider;
    }

    /// <summary>A box of size, centred on its object's position.</summary>
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public static class Physics
    {
        /// <summary>The nearest collider of an active object that the ray passes.</summary>
        public static bool Raycast(Ray ray, out RaycastHit hit)
        {
            hit = new RaycastHit();
            float nearest = float.MaxValue;
            foreach (GameObject go in Engine.objects)
            {
                Collider c = go.GetComponent<Collider>();
                if (c == null || !go.activeInHierarchy) continue;
                Vector3 p = go.transform.position;
                if (Math.Abs(ray.origin.x - p.x) > c.size.x / 2 || Math.Abs(ray.origin.y - p.y) > c.size.y / 2) continue;
                if (p.z + c.size.z / 2 < ray.origin.z) continue;
                float distance = Math.Max(0, p.z - c.size.z / 2 - ray.origin.z);
                if (distance < nearest)
                {
                    nearest = distance;
                    hit.collider = c;
                }
            }
            return hit.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        /// <summary>The first enabled camera on an active object tagged "MainCamera", or null.</summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.objects)
                {
                    Camera c = go.GetComponent<Camera>();
                    if (c != null && c.enabled && go.activeInHierarchy && go.tag == "MainCamera") return c;
                }
                return null;
            }
        }

        public Ray ScreenPointToRay(Vector3 p)
        {
            return new Ray(new Vector3(p.x, p.y, transform.position.z));
        }
    }
}
