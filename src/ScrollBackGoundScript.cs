/*
 * Scrolls the background texture sideways through its shared material and restores the saved
 * offset when disabled.
 */
using UnityEngine;

public class ScrollBackGoundScript : MonoBehaviour
{
    public float scrollSpeed;
    private Vector2 savedOffset;
    private MeshRenderer render; 

    void Start()
    {
        render = GetComponent<MeshRenderer>();
        savedOffset = render.sharedMaterial.GetTextureOffset("_MainTex");

    }

    // Update is called once per frame
    void Update()
    {
        // For example, Time.time 3.5 with scrollSpeed 0.4 gives 1.4, so x is 0.4.
        float x = Mathf.Repeat(Time.time * scrollSpeed, 1);
        Vector2 offset = new Vector2(x, savedOffset.y);
        render.sharedMaterial.SetTextureOffset("_MainTex", offset);
    }
    void OnDisable()
    {
        render.sharedMaterial.SetTextureOffset("_MainTex", savedOffset);
    }
}
