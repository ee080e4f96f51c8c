/*
 * Shows the Russian sprite when the device language is Russian and the English one otherwise.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Image))]
public class MultyLanguageImage : MonoBehaviour {

    public Sprite EnglishLanguage;
    public Sprite RussianLanguage;

    private Image _image;

    void Start ()
    {
        _image = GetComponent<Image>();
        if (Application.systemLanguage.Equals(SystemLanguage.Russian)) _image.sprite = RussianLanguage;
        else _image.sprite = EnglishLanguage;
        // Resizes the Image to the chosen sprite's pixel size.
        _image.SetNativeSize();
    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
