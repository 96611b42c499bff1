/*
 * Posts the configured text and texture to Twitter when this object's collider is clicked.
 */
using UnityEngine;


public class TwitterSharing : MonoBehaviour {

	public Texture2D textureForPost;
	public string text;

	void Awake(){

	}


	public void OnMouseDown(){



		UM_ShareUtility.TwitterShare(text, textureForPost);
	}
}
