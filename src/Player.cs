/*
 * Plays a named sprite animation on the assigned character's spanim.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public exSprite character;
	
	void PlaySpriteAnim(string _name)
	{
		character.spanim.Play(_name);
	}
	
}
