// Stand-in for Unity's Transform and RectTransform: the parent and children of a GameObject and its position,
// rotation and scale, local and in the world. Every GameObject here carries a RectTransform, so UI code finds one.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal readonly List<Transform> m_children = new List<Transform>();
        Transform m_parent;
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index) { return m_children[index]; }
        public IEnumerator GetEnumerator() { return m_children.ToList().GetEnumerator(); }

        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            Vector3 world = position, scale = lossyScale;
            Quaternion rot = rotation;
            bool before = gameObject.activeInHierarchy;
            m_parent?.m_children.Remove(this);
            m_parent = p;
            p?.m_children.Add(this);
            if (worldPositionStays) { position = world; rotation = rot; localScale = p == null ? scale : Vector3.Scale(scale, Inverse(p.lossyScale)); }
            if (gameObject.m_live && before != gameObject.activeInHierarchy) EngineLoop.ActiveChanged(gameObject, !before);
        }

        static Vector3 Inverse(Vector3 v) { return new Vector3(v.x == 0 ? 0 : 1 / v.x, v.y == 0 ? 0 : 1 / v.y, v.z == 0 ? 0 : 1 / v.z); }

        public Vector3 lossyScale { get { return m_parent == null ? localScale : Vector3.Scale(m_parent.lossyScale, localScale); } }
        public Quaternion rotation
        {
            get { return m_parent == null ? localRotation : m_parent.rotation * localRotation; }
            set { localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }
        public Vector3 position
        {
            get { return m_parent == null ? localPosition : m_parent.TransformPoint(localPosition); }
            set { localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }

        public Vector3 TransformPoint(Vector3 p) { return position + rotation * Vector3.Scale(lossyScale, p); }
        public Vector3 InverseTransformPoint(Vector3 p) { return Vector3.Scale(Inverse(lossyScale), Quaternion.Inverse(rotation) * (p - position)); }
        public void Translate(Vector3 translation) { localPosition += localRotation * translation; }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                t = t.m_children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }
        public Transform FindChild(string path) { return Find(path); }
        public int GetSiblingIndex() { return m_parent == null ? 0 : m_parent.m_children.IndexOf(this); }
        public void SetSiblingIndex(int index)
        {
            if (m_parent == null) return;
            m_parent.m_children.Remove(this);
            m_parent.m_children.Insert(Mathf.Clamp(index, 0, m_parent.m_children.Count), this);
        }
        public void SetAsLastSibling() { SetSiblingIndex(int.MaxValue); }

        internal virtual void CopyFrom(Transform other)
        {
            localPosition = other.localPosition; localRotation = other.localRotation; localScale = other.localScale;
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchorMin = new Vector2(0.5f, 0.5f), anchorMax = new Vector2(0.5f, 0.5f), pivot = new Vector2(0.5f, 0.5f);
        public Vector2 sizeDelta = new Vector2(100f, 100f);
        /// <summary>
        /// Unlike Unity, rect here ignores the anchors and the parent's size, so under stretched
        /// anchors its size differs from Unity's. It is sizeDelta placed around the pivot: the
        /// defaults give a rect from (-50, -50), 100 by 100.
        /// </summary>
        public Rect rect { get { return new Rect(-pivot.x * sizeDelta.x, -pivot.y * sizeDelta.y, sizeDelta.x, sizeDelta.y); } }

        internal override void CopyFrom(Transform other)
        {
            base.CopyFrom(other);
            if (other is RectTransform r) { anchorMin = r.anchorMin; anchorMax = r.anchorMax; pivot = r.pivot; sizeDelta = r.sizeDelta; }
        }
    }
}
