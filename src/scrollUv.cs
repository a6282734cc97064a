/*
 * Scrolls a material's texture offset every frame so the texture slides continuously across the
 * surface.
 */
using UnityEngine;

public class scrollUv : MonoBehaviour
{

    public Material mat;
    public Vector2 uvAnimationRate = new Vector2(1.0f, 0.0f);
    public string textureName = "_MainTex";
    Vector2 uvOffset = Vector2.zero;

    // Use this for initialization
    void Start()
    {
        if (mat == null)
        {
            mat = GetComponent<Renderer>().material;
        }
    }

    // Update is called once per frame
    void LateUpdate()
    {
        // At rate (1,0) and 60 fps the x offset grows by about 0.0167 per frame.
        uvOffset += (uvAnimationRate * Time.deltaTime);
        mat.SetTextureOffset(textureName, uvOffset);
    }
}
