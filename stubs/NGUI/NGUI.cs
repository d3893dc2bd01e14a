// Stand-ins for the NGUI widgets that src/ uses. A host clicks a widget by sending "OnClick" to its
// object, as NGUI's camera does.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = "";
}

public class UISprite : MonoBehaviour
{
	public string spriteName = "";
	public float fillAmount = 1;
	public Color color = Color.white;
}

public class UISlicedSprite : UISprite { }

public class UISlider : MonoBehaviour
{
	public float sliderValue = 1;
}

public class UICheckbox : MonoBehaviour
{
	public bool isChecked;
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

/// <summary>On a click, while enabled, sends functionName to target, or to its own object.</summary>
public class UIButtonMessage : MonoBehaviour
{
	public GameObject target;
	public string functionName;

	void OnClick()
	{
		if (enabled) (target != null ? target : gameObject).SendMessage(functionName, gameObject);
	}
}

/// <summary>On a click, while enabled, plays clipName on target, or on its own Animation.</summary>
public class UIButtonPlayAnimation : MonoBehaviour
{
	public Animation target;
	public string clipName;

	void OnClick()
	{
		if (enabled) (target != null ? target : animation).Play(clipName);
	}
}

public class Localization : MonoBehaviour
{
	static Localization current;
	public string startingLanguage;
	public string currentLanguage;

	/// <summary>The scene's Localization, made on a new "Localization" object when there is none.</summary>
	public static Localization instance
	{
		get
		{
			if (current == null) current = new GameObject("Localization").AddComponent<Localization>();
			return current;
		}
	}

	void Awake() { current = this; }
}
