// Stand-in for the Unity engine's GameObject: a named, switchable holder of components in the scene.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal readonly List<Component> mComponents = new List<Component>();
        internal bool mActive = true;
        internal bool mKept;
        internal bool mAsset;
        readonly Transform mTransform;

        public GameObject(string name)
        {
            this.name = name;
            mTransform = new Transform();
            mTransform.mGameObject = this;
            mComponents.Add(mTransform);
            SceneRoots.Add(this);
        }

        public Transform transform
        {
            get { return mTransform; }
        }

        public GameObject gameObject
        {
            get { return this; }
        }

        public bool activeSelf
        {
            get { return mActive; }
        }

        public bool activeInHierarchy
        {
            get { return mActive && (ReferenceEquals(transform.parent, null) || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes: no OnEnable or OnDisable runs, unlike Unity, which calls them
            // when the object's active state in the hierarchy changes.
            mActive = value;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in mComponents)
            {
                T found = component as T;
                if (!ReferenceEquals(found, null))
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Awake runs at once, except on an asset, which is not in the scene.
        /// </summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.mGameObject = this;
            mComponents.Add(component);

            MonoBehaviour behaviour = component as MonoBehaviour;
            // Awake is called even on an inactive object, unlike Unity, which holds Awake back
            // until the object is first active.
            if (!ReferenceEquals(behaviour, null) && !IsAsset)
                behaviour.Call("Awake");
            return component;
        }

        /// <summary>
        /// Calls the method of that name, private ones too, on each behaviour here; no receiver is no error.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            // When no method receives the message, nothing happens here, unlike Unity, whose
            // SendMessage by default logs an error.
            foreach (Component component in new List<Component>(mComponents))
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (!ReferenceEquals(behaviour, null))
                    behaviour.Call(methodName, value);
            }
        }

        bool IsAsset
        {
            get
            {
                Transform root = transform;
                while (!ReferenceEquals(root.parent, null))
                    root = root.parent;
                return root.gameObject.mAsset;
            }
        }

        internal GameObject Copy(Dictionary<Object, Object> copies)
        {
            GameObject copy = new GameObject(name);
            copy.mActive = mActive;
            copy.transform.localPosition = transform.localPosition;
            copy.transform.localScale = transform.localScale;
            copies[this] = copy;
            copies[transform] = copy.transform;

            foreach (Component component in mComponents)
            {
                if (component is Transform)
                    continue;
                Component componentCopy = (Component)System.Activator.CreateInstance(component.GetType(), true);
                componentCopy.mGameObject = copy;
                copy.mComponents.Add(componentCopy);
                copies[component] = componentCopy;
            }

            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.Copy(copies).transform.parent = copy.transform;
            return copy;
        }

        internal void CollectComponents(List<Component> components)
        {
            components.AddRange(mComponents);
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.CollectComponents(components);
        }

        internal void MarkDestroyed()
        {
            mDestroyed = true;
            foreach (Component component in mComponents)
                component.mDestroyed = true;
            for (int i = 0; i < transform.childCount; i++)
                transform.GetChild(i).gameObject.MarkDestroyed();
        }
    }
}
