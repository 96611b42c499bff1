/// <summary>
/// Each click on this GUI texture toggles a SmoothFollow camera between two settings. The first
/// click applies heightT_V and distanceT_V and shows textures[0]; the next applies the N_V values
/// and shows textures[1], and so on. The textures array needs at least two entries.
/// </summary>
[System.Serializable]
public class changingCameraDirection : UnityEngine.MonoBehaviour
{
    public SmoothFollow smooth_followScript;

    public UnityEngine.Texture2D[] textures;

    public int distanceT_V;

    public int distanceN_V;

    public int heightT_V;

    public int heightN_V;

    public bool flag;

    public bool flag1;

    public changingCameraDirection()
    {
        this.flag = true;
    }

    public virtual void OnMouseDown()
    {
        if (this.flag)
        {
            this.flag = false;
            this.flag1 = true;
            this.smooth_followScript.height = heightT_V;
            this.smooth_followScript.distance = distanceT_V;
            this.GetComponent<UnityEngine.GUITexture>().texture = this.textures[0];
        }
        else
        {
            // If both flag and flag1 are false, for example when set that way in the Inspector, a
            // click changes nothing.
            if (this.flag1)
            {
                this.flag1 = false;
                this.flag = true;
                this.smooth_followScript.distance = distanceN_V;
                this.smooth_followScript.height = heightN_V;
                this.GetComponent<UnityEngine.GUITexture>().texture = this.textures[1];
            }
        }
    }
}
