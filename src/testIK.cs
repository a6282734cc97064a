using UnityEngine;

public class testIK : MonoBehaviour
{
    public GameObject oj;

    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Follows oj's position every frame but not its rotation; oj must be assigned.
        this.gameObject.transform.position = oj.transform.position;
    }
}
