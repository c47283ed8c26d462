/*
 * Exposes configurable URL strings through a lazily resolved singleton that first looks for a
 * scene instance, otherwise spawning one from a Resources prefab kept across scene loads.
 */
using UnityEngine;

public class URLData : MonoBehaviour  {
  public string URL_CDN = string.Empty;
  public string URL_WebTabel = string.Empty;
  public string URL_Language_Dev = string.Empty;
  public string URL_Language_LangTest = string.Empty;

  public static URLData mInstance = null;

  public static URLData Instance {
    get {
      if (mInstance == null) {
        // The scene search comes first, so an instance already placed in a scene takes priority
        // over the prefab.
        mInstance = FindObjectOfType(typeof(URLData)) as URLData;

        if (mInstance == null) {
          GameObject go = Instantiate(Resources.Load("Prefab/Global/URLData")) as GameObject;
          go.name = "URLData";
          DontDestroyOnLoad(go);
          mInstance = go.GetComponent<URLData>();
        }
      }
      return mInstance;
    }
  }
  public string GetLanguageURL() {
    return URL_Language_LangTest;
  }

}
