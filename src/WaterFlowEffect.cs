/*
 * Scrolls the object's main texture each frame, restarting after the offset passes 3 with a
 * randomly chosen horizontal direction.
 */
using UnityEngine;

public class WaterFlowEffect : MonoBehaviour {
    Renderer rend;
    float offset;
    public float scrollSpeed = 1.0f;

    float xVal = 1.0f;

    // Use this for initialization
    void Start () {
        rend = GetComponent<Renderer>();
    }
	
    // Update is called once per frame
    void Update () {
        offset += 0.01f * scrollSpeed;
        rend.material.mainTextureOffset = new Vector2(offset * xVal, -offset);
        if (offset > 3.0f)
        {
            offset = 0.0f;
            print("set");
            // Integer Random.Range excludes 2, so 0 and 1 are equally likely.
            xVal = Random.Range(0, 2) == 0 ? 1 : -1;
        }
    }
}
