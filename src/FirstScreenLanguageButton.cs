/*
 * Picks the language at Awake, the saved one or the system one if none is saved, loads its strings
 * and shows that language's texture. Start then builds the message arrays from those strings, and
 * a release opens the Language scene.
 */
using System;
using UnityEngine;

[Serializable]
public class FirstScreenLanguageButton : MonoBehaviour
{
	public Texture2D[] LanguageTexture;

	public virtual void Awake ()
	{
		// -1 is the default GetInt returns when no language was ever saved.
		int SelLang = PlayerPrefs.GetInt("SelectedLang", -1);
		if(SelLang == -1)
		{
			ConstantStrings.setSystemLanguage();
		}
		else
		{
			Constant_Init.SelectLanguage = SelLang;
		}

		ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);

		// LanguageTexture is indexed by language number, so it needs an entry for every language
		// index.
		guiTexture.texture = LanguageTexture[Constant_Init.SelectLanguage];
	}

	public virtual void Start ()
	{
		ConstantScript.Texts = new string[] { " " + ConstantStrings.LevelCompleted , " " + ConstantStrings.TimeUp , " " + ConstantStrings.GameOver , " " + ConstantStrings.Pause_String };
		ConstantScript.TextsA = new string[] { " " + ConstantStrings.crashed , " " + ConstantStrings.ParkedSuccessfully };
	}

	public virtual void OnMouseUp ()
	{
		Application.LoadLevel("Language");
	}

	public virtual void OnMouseDown ()
	{
	}
}
