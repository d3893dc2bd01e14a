/*
 * Levelbuteq1 or Levelbuteq2 picks the level1 or level2 object as a goal, and each frame after
 * that this object covers Time.deltaTime * 5 of the remaining distance. It slows as it closes in
 * and keeps easing for as long as lerpit stays true.
 */
using UnityEngine;

public class camToLevel : MonoBehaviour
{
	
	public bool lerpit = false;
	GameObject levelBut;
	
	void Start ()
	{
		
	}
	
	
	void Update()
	{
		if(lerpit == true)
		{
			gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, levelBut.transform.position, Time.deltaTime * 5);
		}
	}
	
	void Levelbuteq1()
	{
		levelBut = GameObject.Find("level1");
		lerpit = true;
	}
	
	void Levelbuteq2()
	{
		levelBut = GameObject.Find("level2");
		lerpit = true;
	}
}
