/*
 * Shows PickText when any collider not tagged Player enters this trigger. After three seconds it
 * hides the text and deactivates this GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Pick : MonoBehaviour
{
    public GameObject PickText;

    void Start()
    {
       
    }
   

    private void OnTriggerEnter(Collider other)
    {

        
            Debug.Log(other.gameObject.tag);

        if (!other.gameObject.CompareTag("Player"))
        {
            PickText.SetActive(true);
            // Each such entry starts another coroutine.
            StartCoroutine(Delay_For_LevelEnd());
        }
    }
    private void OnTriggerExit(Collider other_)
    {
    }
    IEnumerator Delay_For_LevelEnd()
    {

        yield return new WaitForSeconds(3f);
        PickText.SetActive(false);
        gameObject.SetActive(false);
    }
}
