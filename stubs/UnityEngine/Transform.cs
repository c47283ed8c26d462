// Stand-in for the Unity engine's Transform: the parent and children of a GameObject, and its local place.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component
    {
        readonly List<Transform> mChildren = new List<Transform>();
        Transform mParent;

        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);

        /// <summary>
        /// Setting it moves this object under the new parent, or to the scene's roots for null.
        /// </summary>
        public Transform parent
        {
            get { return mParent; }
            set
            {
                Detach();
                mParent = value;
                if (ReferenceEquals(value, null))
                    SceneRoots.Add(gameObject);
                else
                    value.mChildren.Add(this);
            }
        }

        public int childCount
        {
            get { return mChildren.Count; }
        }

        public Transform GetChild(int index)
        {
            return mChildren[index];
        }

        internal void Detach()
        {
            if (ReferenceEquals(mParent, null))
                SceneRoots.Remove(gameObject);
            else
                mParent.mChildren.Remove(this);
            mParent = null;
        }
    }
}
