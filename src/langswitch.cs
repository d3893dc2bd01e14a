/*
 * Reads the saved "currentlang" at start, shows "En" or "Tr" on langlabel, and passes that
 * language to Localization.instance. Switch flips langsiw, updates the label, and copies langsiw
 * into the eng field of the Langselect on the "Localization" object.
 */
using UnityEngine;

public class langswitch : MonoBehaviour
{

    public bool langsiw;

    public GameObject langlabel;
      public GameObject localizer;
    string lang;
    // Use this for initialization
    void Start()
    {
        localizer = GameObject.Find("Localization");

        // If the saved value is neither "English" nor "Turkish", as when it was never set, langsiw
        // stays false and neither the label nor the starting language is changed.
        lang = PlayerPrefs.GetString("currentlang");
        if (lang == "English")
        {
            langsiw = false;
            langlabel.GetComponent<UILabel>().text = "En";
            Localization.instance.startingLanguage = lang;
        }
        if (lang == "Turkish")
        {
            langsiw = true;
            langlabel.GetComponent<UILabel>().text = "Tr";
            Localization.instance.startingLanguage = lang;
        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void Switch()
    {
        langsiw = !langsiw;

        if (!langsiw)
        {
            langlabel.GetComponent<UILabel>().text = "En";
        }
        if (langsiw)
        {
            langlabel.GetComponent<UILabel>().text = "Tr";
        }
        localizer.GetComponent<Langselect>().eng = langsiw;

        PlayerPrefs.SetString("currentlang", lang);
    }
}
