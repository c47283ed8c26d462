// Stand-in for the Unity engine's Component: a part of one GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject mGameObject;

        public GameObject gameObject
        {
            get { return mGameObject; }
        }

        public Transform transform
        {
            get { return mGameObject.transform; }
        }

        public override string name
        {
            get { return mGameObject.name; }
            set { mGameObject.name = value; }
        }

        /// <summary>
        /// T must be a Component here, unlike Unity, whose GetComponent&lt;T&gt; also accepts
        /// interface types.
        /// </summary>
        public T GetComponent<T>() where T : Component
        {
            return mGameObject.GetComponent<T>();
        }
    }
}
