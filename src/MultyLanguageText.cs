using UnityEngine;
using UnityEngine.UI;

// ReSharper disable CheckNamespace

[RequireComponent(typeof(Text))]
public class MultyLanguageText : MonoBehaviour {

	public string EnglishLanguage;
	public string RussianLanguage;

	private Text _text;
	// Use this for initialization
	void Start ()
	{
		_text = GetComponent<Text>();
		// Chosen once in Start, so a later language change is not picked up. Any language other
		// than Russian shows the English text.
		if (Application.systemLanguage.Equals(SystemLanguage.Russian)) _text.text = RussianLanguage;
			else _text.text = EnglishLanguage;
	}
	
	// Update is called once per frame
	
	// ReSharper disable once UnusedMember.Local
	void Update () {
	
	}
	
}
