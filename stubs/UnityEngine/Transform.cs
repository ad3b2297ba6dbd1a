// Stand-in for the Unity engine (not the engine itself): the transform tree. Positions are in screen
// pixels; a parent's position and scale carry over to its children, rotation does not.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        [NonSerialized] private Transform _parent;
        [NonSerialized] private List<Transform> children = new List<Transform>();

        public Vector3 localPosition;
        public Vector3 localScale = Vector3.one;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return _parent; }
            set { SetParent(value); }
        }

        public Transform root
        {
            get { return _parent == null ? this : _parent.root; }
        }

        public Vector3 lossyScale
        {
            get { return _parent == null ? localScale : Vector3.Scale(_parent.lossyScale, localScale); }
        }

        public Vector3 position
        {
            // Rotation is left out here: Unity turns a child's offset by its parent's rotation,
            // and this stub only scales it.
            get { return _parent == null ? localPosition : _parent.position + Vector3.Scale(_parent.lossyScale, localPosition); }
            set
            {
                if (_parent == null)
                {
                    localPosition = value;
                    return;
                }
                Vector3 s = _parent.lossyScale;
                Vector3 d = value - _parent.position;
                localPosition = new Vector3(s.x == 0 ? 0 : d.x / s.x, s.y == 0 ? 0 : d.y / s.y, s.z == 0 ? 0 : d.z / s.z);
            }
        }

        /// <summary>
        /// Moves this transform under the parent (or to the scene's roots for null), keeping its
        /// world position.
        /// </summary>
        public void SetParent(Transform p)
        {
            Vector3 world = position;
            SetParentLocal(p);
            // Only the world position is kept here; Unity's SetParent also keeps the world
            // rotation and scale.
            position = world;
        }

        internal void SetParentLocal(Transform p)
        {
            if (_parent != null)
                _parent.children.Remove(this);
            _parent = p;
            if (p != null)
                p.children.Add(this);
        }

        public void SetAsFirstSibling()
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
                _parent.children.Insert(0, this);
            }
        }

        public void SetAsLastSibling()
        {
            if (_parent != null)
            {
                _parent.children.Remove(this);
                _parent.children.Add(this);
            }
        }

        public bool IsChildOf(Transform p)
        {
            return this == p || (_parent != null && _parent.IsChildOf(p));
        }

        /// <summary>
        /// Finds a descendant by a path of child names ("a/b/c"), active or not.
        /// </summary>
        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.children.Find(c => c.name == part);
                if (t == null)
                    return null;
            }
            return t;
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 sizeDelta;
        public Vector2 pivot = new Vector2(0.5f, 0.5f);

        public Rect rect
        {
            // The size here is sizeDelta alone, while Unity's rect also adds the span between the
            // anchors.
            get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); }
        }
    }
}
