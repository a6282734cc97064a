using UnityEngine;
using System.Collections;

namespace UnityStandardAssets.Vehicles.Car
{
    public class SkidTrail : MonoBehaviour
    {
        // A simple script to allow a trail to persist 
        // for some time after the game object is destroyed
        // and then remove itself.

        [SerializeField] private float m_PersistTime; // the time to wait after the object has been destroyed


        // Use this for initialization
        private IEnumerator Start()
        {
            // Checked every frame. Once the trail's grandparent is gone, destruction is scheduled
            // m_PersistTime seconds later.
            while (true) {
                yield return null;
                // if we have a parent then we're still attached to something
                // that hasn't been destroyed so do nothing.
                if (transform.parent.parent != null)
                {
                }
                else
                {
                    Destroy (gameObject, m_PersistTime);
                }
            }
        }
    }
}
