/*
 * Drives the language-selection buttons. Each numbered button glows when it matches the saved
 * language, and clicking it saves its number as the selected language, reloads the strings and
 * moves the glow marker to itself. Button 100 plays a different role: at start it resolves the
 * language from the saved preference or the system, loads the strings, shows that language's
 * texture and rebuilds the shared message arrays; clicking it loads the "Language" scene.
 */
using System;
using UnityEngine.UI;
using UnityEngine;

[Serializable]
public class ButtonResponderLanguage : ButtonListener
{
	public int buttonNumber;

	public Transform GlowButton;

	public Text textComponent;

	public Texture[] textures;

	public override void OnStart()
	{
		// With no saved key this reads 0, so button 0 glows on first launch.
		int savedLanguage = PlayerPrefs.GetInt("SelectedLang");
		if (savedLanguage == buttonNumber)
		{
			GlowButton.position = transform.position;
			textComponent.text = ConstantStrings.selectLanguage;
		}
		if (buttonNumber == 100)
		{
			// The -1 default separates "never chosen" from a stored language 0.
			int storedLanguage = PlayerPrefs.GetInt("SelectedLang", -1);
			if (storedLanguage == -1)
			{
				ConstantStrings.setSystemLanguage();
			}
			else
			{
				Constant_Init.SelectLanguage = storedLanguage;
			}
			ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);
			// The textures array is indexed by language number, so it needs an entry for every
			// language value.
			imageComponent.texture = textures[Constant_Init.SelectLanguage];
			buttonUp = imageComponent.texture;
			buttonClicked = buttonUp;
			buttonExit = buttonUp;
			// These arrays are built after setLanguageStrings so they hold the translated text,
			// each with a leading space.
			ConstantScript.Texts = new string[4]
			{
				(" " + ConstantStrings.LevelCompleted),
				(" " + ConstantStrings.TimeUp),
				(" " + ConstantStrings.GameOver),
				(" " + ConstantStrings.Pause_String)
			};
			ConstantScript.TextsA = new string[2]
			{
				(" " + ConstantStrings.crashed),
				(" " + ConstantStrings.ParkedSuccessfully)
			};
		}
	}

	public override void OnButtonClicked()
	{
		respondToButtonClick();
	}

	public override void respondToButtonClick()
	{
		if (buttonNumber != 100)
		{
			GlowButton.position = transform.position;
			Constant_Init.SelectLanguage = buttonNumber;
			ConstantStrings.setLanguageStrings(Constant_Init.SelectLanguage);
			PlayerPrefs.SetInt("SelectedLang", Constant_Init.SelectLanguage);
			textComponent.text = ConstantStrings.selectLanguage;
		}
		if (buttonNumber == 100)
		{
			Application.LoadLevel("Language");
		}
		MusicPlayingScript.@delegate.playButtonEffect();
	}

	public override void OnUpdate()
	{
		// Any nonzero alertStatus disables the button while the alert is shown.
		if (Monitor.alertStatus != 0)
		{
			isEnabled = false;
		}
		else
		{
			isEnabled = true;
		}
	}
}
