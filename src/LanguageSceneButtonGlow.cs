/*
 * Each language button holds its number in MyNumber. At Start the shared glow texture moves onto
 * the button matching the current language; releasing a button moves the glow onto it and applies
 * and saves that language.
 */
using System;
using UnityEngine;

[Serializable]
public class LanguageSceneButtonGlow : MonoBehaviour
{
	public GUITexture GlowButton;

	public int MyNumber = 1;
	public GUIText SelectLangText;

	public virtual void Start ()
	{
		SelectLangText.text = ConstantStrings.selectLanguage;

		if(Constant_Init.SelectLanguage == MyNumber)
		{
			// Rect is a value type, so the inset is copied, edited and assigned back.
			Rect glowInset = GlowButton.pixelInset;
			glowInset.x = guiTexture.pixelInset.x;
			GlowButton.pixelInset = glowInset;
			glowInset = GlowButton.pixelInset;
			glowInset.y = guiTexture.pixelInset.y;
			GlowButton.pixelInset = glowInset;
		}
	}

	public virtual void OnMouseUp ()
	{
		Rect glowInset = GlowButton.pixelInset;
		glowInset.x = guiTexture.pixelInset.x;
		GlowButton.pixelInset = glowInset;
		glowInset = GlowButton.pixelInset;
		glowInset.y = guiTexture.pixelInset.y;
		GlowButton.pixelInset = glowInset;

		Constant_Init.SelectLanguage = MyNumber;
		ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);

		// FirstScreenLanguageButton reads this same key at Awake, so the choice survives restarts.
		PlayerPrefs.SetInt("SelectedLang", Constant_Init.SelectLanguage);

		SelectLangText.text = ConstantStrings.selectLanguage;
	}

	public virtual void OnMouseDown ()
	{
	}
}
