// Stand-in for Unity's Transform and RectTransform: the scene hierarchy (parent/children, Find by
// "a/b" path) and local <-> world position, rotation and scale, in Unity's left-handed convention.
using System;
using System.Collections.Generic;
using UnityStandIn;

namespace UnityEngine
{
    public class Transform : Component
    {
        [NonSerialized] internal Transform m_cParent;
        [NonSerialized] internal List<Transform> m_lstChildren = new List<Transform>();
        internal Vector3 m_vLocalPosition = Vector3.zero;
        internal Quaternion m_qLocalRotation = Quaternion.identity;
        internal Vector3 m_vLocalScale = Vector3.one;

        // ---- hierarchy ----

        public Transform parent
        {
            get { return m_cParent; }
            set { SetParent(value, true); }
        }

        public int childCount
        {
            get { return m_lstChildren.Count; }
        }

        public Transform GetChild(int index)
        {
            return m_lstChildren[index];
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            if (parent == m_cParent)
            {
                return;
            }
            Vector3 vPos = position;
            Quaternion qRot = rotation;
            Vector3 vScale = lossyScale;
            bool bWasActive = m_cGameObject.activeInHierarchy;
            if (m_cParent != null)
            {
                m_cParent.m_lstChildren.Remove(this);
            }
            else
            {
                EngineLoop.RemoveRoot(m_cGameObject);
            }
            m_cParent = parent;
            if (parent != null)
            {
                parent.m_lstChildren.Add(this);
            }
            else
            {
                EngineLoop.AddRoot(m_cGameObject);
            }
            if (worldPositionStays)
            {
                position = vPos;
                rotation = qRot;
                Vector3 vParentScale = parent != null ? parent.lossyScale : Vector3.one;
                m_vLocalScale = new Vector3(SafeDiv(vScale.x, vParentScale.x), SafeDiv(vScale.y, vParentScale.y), SafeDiv(vScale.z, vParentScale.z));
            }
            EngineLoop.ActivationChanged(m_cGameObject, bWasActive);
        }

        private static float SafeDiv(float a, float b)
        {
            return b == 0f ? a : a / b;
        }

        // Each "/"-separated part names a direct child (inactive ones too).
        public Transform Find(string n)
        {
            Transform t = this;
            foreach (string part in n.Split('/'))
            {
                Transform found = null;
                foreach (Transform child in t.m_lstChildren)
                {
                    if (child.m_cGameObject.m_strName == part)
                    {
                        found = child;
                        break;
                    }
                }
                if (found == null)
                {
                    return null;
                }
                t = found;
            }
            return t;
        }

        // AddComponent<RectTransform>() on an object with a plain Transform swaps it in place.
        internal Transform ReplaceWith(System.Type type)
        {
            if (type.IsInstanceOfType(this))
            {
                return this;
            }
            Transform t = (Transform)Activator.CreateInstance(type, true);
            t.m_cGameObject = m_cGameObject;
            t.m_cParent = m_cParent;
            t.m_lstChildren = m_lstChildren;
            t.m_vLocalPosition = m_vLocalPosition;
            t.m_qLocalRotation = m_qLocalRotation;
            t.m_vLocalScale = m_vLocalScale;
            foreach (Transform child in m_lstChildren)
            {
                child.m_cParent = t;
            }
            if (m_cParent != null)
            {
                m_cParent.m_lstChildren[m_cParent.m_lstChildren.IndexOf(this)] = t;
            }
            m_cGameObject.m_lstComponents[m_cGameObject.m_lstComponents.IndexOf(this)] = t;
            m_cGameObject.m_cTransform = t;
            m_lstChildren = new List<Transform>();
            m_cParent = null;
            return t;
        }

        // ---- local space ----

        public Vector3 localPosition
        {
            get { return m_vLocalPosition; }
            set { m_vLocalPosition = value; }
        }

        internal Quaternion localRotation
        {
            get { return m_qLocalRotation; }
            set { m_qLocalRotation = value; }
        }

        public Vector3 localEulerAngles
        {
            get { return m_qLocalRotation.eulerAngles; }
            set { m_qLocalRotation = Quaternion.Euler(value); }
        }

        public Vector3 localScale
        {
            get { return m_vLocalScale; }
            set { m_vLocalScale = value; }
        }

        // ---- world space ----

        public Vector3 position
        {
            get { return m_cParent == null ? m_vLocalPosition : m_cParent.TransformPoint(m_vLocalPosition); }
            set { m_vLocalPosition = m_cParent == null ? value : m_cParent.InverseTransformPoint(value); }
        }

        internal Quaternion rotation
        {
            get { return m_cParent == null ? m_qLocalRotation : m_cParent.rotation * m_qLocalRotation; }
            set { m_qLocalRotation = m_cParent == null ? value : Quaternion.Inverse(m_cParent.rotation) * value; }
        }

        public Vector3 eulerAngles
        {
            get { return rotation.eulerAngles; }
            set { rotation = Quaternion.Euler(value); }
        }

        internal Vector3 lossyScale
        {
            // Scales multiply component by component, whatever the rotations in between, unlike
            // Unity's lossyScale, which also accounts for rotated parents, so the two differ when
            // a parent is rotated and scaled unevenly.
            get { return m_cParent == null ? m_vLocalScale : Vector3.Scale(m_cParent.lossyScale, m_vLocalScale); }
        }

        public Vector3 forward
        {
            get { return rotation * Vector3.forward; }
            set { rotation = Quaternion.LookRotation(value, Vector3.up); }
        }

        internal Vector3 TransformPoint(Vector3 position)
        {
            Vector3 v = m_qLocalRotation * Vector3.Scale(m_vLocalScale, position) + m_vLocalPosition;
            return m_cParent == null ? v : m_cParent.TransformPoint(v);
        }

        internal Vector3 InverseTransformPoint(Vector3 position)
        {
            Vector3 v = m_cParent == null ? position : m_cParent.InverseTransformPoint(position);
            v = Quaternion.Inverse(m_qLocalRotation) * (v - m_vLocalPosition);
            return new Vector3(SafeDiv(v.x, m_vLocalScale.x), SafeDiv(v.y, m_vLocalScale.y), SafeDiv(v.z, m_vLocalScale.z));
        }

        // Unity's Rotate(axis, angle) turns about the axis in local space.
        public void Rotate(Vector3 axis, float angle)
        {
            m_qLocalRotation = m_qLocalRotation * Quaternion.AngleAxis(angle, axis);
        }

        public void LookAt(Vector3 worldPosition)
        {
            Vector3 dir = worldPosition - position;
            if (dir.sqrMagnitude > 0f)
            {
                rotation = Quaternion.LookRotation(dir, Vector3.up);
            }
        }
    }

    public sealed class RectTransform : Transform
    {
        public delegate void ReapplyDrivenProperties(RectTransform driven);
    }
}
