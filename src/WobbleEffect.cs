using UnityEngine;

public class WobbleEffect : MonoBehaviour {
	
	public float  dur;
    public float  wobbleAmount;    
	Vector3 size;
    
	// Use this for initialization
	void Awake () {
		// Awake overwrites any Inspector values for duration and amount.
		dur = 0.5f;
       wobbleAmount = 0.01f;
	}
	
	void Start () {
       size = transform.localScale;
       scaleOut();
    } 
       
	/// <summary>
	/// scaleIn and scaleOut each finish by starting the other, so the wobble loops with no end.
	/// </summary>
	public void scaleIn() {
		iTween.ScaleTo(gameObject,    
          iTween.Hash("scale", size + new Vector3(wobbleAmount, -wobbleAmount, wobbleAmount),  
          "time", dur, "easetype",  iTween.EaseType.easeInOutSine, "oncomplete", "scaleOut", "oncompletetarget", gameObject));
	}
	
	public void scaleOut() {
		// iTween.ScaleTo takes target scales, so the offsets are added to the size at Start.
		iTween.ScaleTo(gameObject,    
          iTween.Hash("scale", size + new Vector3(-wobbleAmount, wobbleAmount, -wobbleAmount),  
          "time", dur, "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "scaleIn", "oncompletetarget", gameObject));
	}
}
