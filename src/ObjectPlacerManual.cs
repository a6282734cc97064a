/*
 * Spawns one prefab, chosen by index from the Objects array of an ObjectsHolder whose name
 * contains holderName, and parents it under this transform with the same position and rotation.
 * The holder is looked up when enabled and again on demand, then CreateObject, Start and REBUILD
 * all go through DestroyOBj first, so only one tracked copy exists at a time.
 */
using System;
using UnityEngine;

public class ObjectPlacerManual : MonoBehaviour
{
    public string holderName = "Obstacles";
    public int ObjectHolderArrayIndex;
    private ObjectsHolder holderScript;
    GameObject createdObj;
    void OnEnable()
    {
        AssaginScript();
    }
    void AssaginScript()
    {
        // If several holders match, the last one found wins, since the loop keeps overwriting.
        ObjectsHolder[] holders = FindObjectsOfType<ObjectsHolder>();
        foreach (ObjectsHolder obj in holders)
        {
            if (obj.gameObject.name.Contains(holderName))
            {
                holderScript = obj;
            }
        }

    }
    void Start()
    {
        // Only the first child is removed; a copy left over from before play starts is cleared
        // this way.
        if (transform.childCount != 0)
            Destroy(transform.GetChild(0).gameObject);
        CreateObject();

        }
    public void CreateObject()
    {
        DestroyOBj();//destroy if any already
        if (holderScript == null)
        {
            AssaginScript();
        }
        if (holderScript != null)
        {
            // ObjectHolderArrayIndex must lie within the holder's Objects array.
            createdObj = Instantiate(holderScript.Objects[ObjectHolderArrayIndex]);
            if (createdObj != null)
            {
                createdObj.transform.position = transform.position;
                createdObj.transform.localEulerAngles = transform.localEulerAngles;
                createdObj.transform.parent = this.transform;
            }
        }
    }
  
    public void DestroyOBj()
    {
        if (createdObj != null)
        {
            // Outside play mode the copy is really destroyed, asset data included.
            if (!Application.isPlaying)
            {
                DestroyImmediate(createdObj, true);
            }
            else
            {
                // In play mode the copy is detached and moved to (-1000, -1000, -1000) rather than
                // destroyed.
                createdObj.transform.parent = null;
                createdObj.transform.position = Vector3.one * -1000;
            }
        }
    }
    public void REBUILD()
    {
        CreateObject();


    }
}
