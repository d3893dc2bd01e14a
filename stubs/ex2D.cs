// Stand-ins for the ex2D sprite plug-in: an exSprite's spanim is the exSpriteAnimation beside it,
// which records the animation that plays.
using UnityEngine;

public class exSpriteAnimation : MonoBehaviour
{
	public string playing;

	public void Play(string name) { playing = name; }
}

public class exSprite : MonoBehaviour
{
	public exSpriteAnimation spanim { get { return GetComponent<exSpriteAnimation>(); } }
}
