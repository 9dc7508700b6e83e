// Stand-in for Unity's UnityEngine: transforms and the plain values they hold.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace UnityEngine
{
    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;
        public Transform parent { get; private set; }
        List<Transform> children = new List<Transform>();

        public int childCount
        {
            get { return children.Count; }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        // Keeps the world position, as Unity does by default.
        public void SetParent(Transform newParent)
        {
            parent?.children.Remove(this);
            parent = newParent;
            parent?.children.Add(this);
        }

        /// <summary>
        /// A transform without a parent throws a NullReferenceException here, unlike Unity, which
        /// reorders it among the scene's root objects.
        /// </summary>
        public void SetAsFirstSibling()
        {
            parent.children.Remove(this);
            parent.children.Insert(0, this);
        }

        // Turns the position about the axis through the point by angle degrees.
        public void RotateAround(Vector3 point, Vector3 axis, float angle)
        {
            // Only the position moves; Unity's RotateAround also turns the rotation, which this
            // stub leaves unchanged.
            double radians = angle * Math.PI / 180;
            Vector3 k = axis * (1 / axis.magnitude);
            Vector3 v = position - point;
            Vector3 cross = new Vector3(k.y * v.z - k.z * v.y, k.z * v.x - k.x * v.z, k.x * v.y - k.y * v.x);
            float dot = k.x * v.x + k.y * v.y + k.z * v.z;
            position = point + v * (float)Math.Cos(radians) + cross * (float)Math.Sin(radians) + k * (dot * (1 - (float)Math.Cos(radians)));
        }

        internal override Component CloneFor(GameObject owner)
        {
            Transform clone = (Transform)base.CloneFor(owner);
            clone.parent = null;
            clone.children = new List<Transform>();
            return clone;
        }
    }

    public class RectTransform : Transform
    {
        public Rect rect { get; internal set; }
    }

    public struct Rect
    {
        public float width;
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3
    {
        public float x, y, z;
        public static readonly Vector3 zero = new Vector3(0, 0, 0);
        public static readonly Vector3 up = new Vector3(0, 1, 0);

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public float magnitude
        {
            get { return (float)Math.Sqrt(x * x + y * y + z * z); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:F2}, {1:F2}, {2:F2})", x, y, z);
        }
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public static readonly Quaternion identity = new Quaternion { w = 1 };
    }
}
