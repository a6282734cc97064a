/*
 * Fades out and destroys a skid trail once it has been detached from its parent. A coroutine
 * checks once a second. When the trail has no parent, it waits persistTime, scales alpha down over
 * fadeDuration, and then destroys the object.
 */
using UnityEngine;
using System.Collections;

public class SkidTrail : MonoBehaviour
{

    [SerializeField]
    float persistTime;
    [SerializeField]
    float fadeDuration;
    float startAlpha;
    Material mat;


    void OnEnable()
    {
            // Renderer.material returns this renderer's own material instance, so the fade does
            // not change other trails.
            mat = GetComponent<Renderer>().material;
    }



    IEnumerator Start()
    {
        while (true)
        {

            yield return new WaitForSeconds(1.0f);

            if (transform.parent == null)
            {

                Color startCol = mat.color;
                yield return new WaitForSeconds(persistTime);

                var t = Time.time;

                while (Time.time < t + fadeDuration)
                {
                    // i runs from 0 to 1 over the fade. Halfway through, the alpha is half the
                    // starting value.
                    float i = Mathf.InverseLerp(t, t + fadeDuration, Time.time);
                    mat.color = startCol * new Color(1, 1, 1, 1.0f - i);

                    yield return null;
                }
                Destroy(gameObject);
            }
        }
    }
}
