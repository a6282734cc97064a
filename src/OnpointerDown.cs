/*
 * Passes UI pointer down and up events to static handlers. The sender is the pressed object's name
 * and the arguments are null, so listeners tell buttons apart by name. The handlers are static and
 * shared by every instance.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class OnpointerDown : MonoBehaviour, IPointerDownHandler ,IPointerUpHandler{
      public static EventHandler buttonDown;
      public static EventHandler buttonUp;

      public  void OnPointerDown(PointerEventData data) {
            // Nothing is called when no listener is attached.
            if (buttonDown != null) {
                  buttonDown(this.gameObject.name,null);
            }

      }

      public  void OnPointerUp(PointerEventData data) {
            if (buttonUp != null) {
                  buttonUp(this.gameObject.name,null);
            }

      }

}
