// For the host alone (the example and the tests), in place of the Unity player: what the engine does
// around the scripts, and is not called by them.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Host
    {
        /// <summary>
        /// Takes the object out of the scene and puts it at a Resources path, as a prefab or other asset.
        /// </summary>
        public static void PutAsset(string path, Object asset)
        {
            Component component = asset as Component;
            GameObject gameObject = ReferenceEquals(component, null) ? (GameObject)asset : component.gameObject;
            gameObject.transform.Detach();
            gameObject.mAsset = true;
            Object.Assets[path] = asset;
        }

        /// <summary>
        /// One frame: Update on every active behaviour, then the Destroys asked for.
        /// </summary>
        public static void RunFrame(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            foreach (Component component in Object.SceneComponents())
            {
                MonoBehaviour behaviour = component as MonoBehaviour;
                if (!ReferenceEquals(behaviour, null) && !behaviour.mDestroyed && behaviour.gameObject.activeInHierarchy)
                    behaviour.Call("Update");
            }

            List<Object> destroys = new List<Object>(Object.PendingDestroys);
            Object.PendingDestroys.Clear();
            foreach (Object obj in destroys)
                Object.DestroyNow(obj);
        }

        /// <summary>
        /// Ends every object and asset, kept ones too.
        /// </summary>
        public static void ClearScene()
        {
            foreach (GameObject root in new List<GameObject>(Object.SceneRoots))
                Object.DestroyNow(root);
            foreach (Object asset in Object.Assets.Values)
                Object.DestroyNow(asset);
            Object.Assets.Clear();
            Object.PendingDestroys.Clear();
        }
    }
}
