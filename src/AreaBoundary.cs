/*
 * Logs to the Unity console when Player- or Vehicle-tagged objects enter or leave this trigger,
 * and when Flesh-tagged objects enter.
 */
using UnityEngine;

public class AreaBoundary : MonoBehaviour
{
	

	void Start ()
	{
		
	}

    private void OnTriggerEnter(Collider cols)
    {
        if (cols.gameObject.tag.Equals("Player") || cols.gameObject.tag.Equals("Vehicle"))
        {
            Debug.Log("collided---");
        }
        if (cols.gameObject.tag.Equals("Flesh"))
        {
            Debug.Log("collided-Flesh--");
        }
    }
    /// <summary>
    /// Flesh-tagged objects leaving are not logged.
    /// </summary>
    private void OnTriggerExit(Collider cols)
    {
        if (cols.gameObject.tag.Equals("Player") || cols.gameObject.tag.Equals("Vehicle"))
        {
            Debug.Log("exit---");
        }        
    }

}
