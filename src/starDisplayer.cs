/*
 * Shows the first N star objects, where N is the integer stored under the lower-cased playerPrefs
 * key; a missing key gives 0 stars.
 */
using UnityEngine;

public class starDisplayer : MonoBehaviour {
      public GameObject[] stars;

      public string playerPrefs;
      public int startoDisplay;
      
      // Use this for initialization
      void Start () {
            playerPrefs = playerPrefs.ToLower();
            startoDisplay = PlayerPrefs.GetInt(playerPrefs);

            
            // The stored value must not exceed stars.Length, or indexing throws.
            for(int i = 0 ; i < startoDisplay ; i ++) {
            stars[i].SetActive(true);

            }
                  
      }
      
      
      
      }
