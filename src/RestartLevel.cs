/*
 * Declares an empty behaviour with no fields or methods of its own.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;

public class RestartLevel : MonoBehaviour {

}
