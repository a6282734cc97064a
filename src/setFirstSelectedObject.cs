/*
 * Each time this is enabled, objectToSelect becomes the current UI selection, which requires an
 * active EventSystem.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class setFirstSelectedObject : MonoBehaviour {
      public GameObject objectToSelect;

      void OnEnable() {
            EventSystem.current.SetSelectedGameObject(objectToSelect);
      }
}
