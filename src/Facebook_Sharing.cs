/*
 * Posts the configured text and texture to Facebook when this object's collider is clicked.
 */
using UnityEngine;

public class Facebook_Sharing : MonoBehaviour {

	public Texture2D textureForPost;
	public string text;

	void Awake(){

	}


	public void OnMouseDown(){



		UM_ShareUtility.FacebookShare(text, textureForPost);
	}
}
