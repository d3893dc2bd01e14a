/*
 * Sets up a level-select button in Start from saved PlayerPrefs. If the stars summed over levels
 * start to end are fewer than 35, it disables the button's click, message and animation components
 * and tints its Background black. It then picks the Background sprite from this level's own saved
 * star count.
 */
using UnityEngine;

public class starunlock : MonoBehaviour {
	private bool unlock;
	private int score;
	private int star;
    public string lvlName;
	public int start = 1;
	public int end = 20;
	private int starcount;
	private UIButtonMessage[] messages;
	private UIButtonPlayAnimation[] anim;
	// Use this for initialization
	void Start () {
		// With the defaults 1 and 20, the keys level1_star through level20_star are summed; a
		// missing key reads as 0.
		for (int i = start; i <= end; i++)
		{
			starcount += PlayerPrefs.GetInt("level"+i+"_star");
		}
		// The limit is inclusive: 35 stars unlock the button, 34 keep it locked.
		if (starcount >= 35)
		{
			unlock=true;
		}
		if (!unlock)
		{
			gameObject.GetComponent<UIButton>().enabled=false;
			messages=gameObject.GetComponents<UIButtonMessage>();
			anim=gameObject.GetComponents<UIButtonPlayAnimation>();
			foreach(UIButtonMessage mu in messages)
			{
				mu.enabled=false;
			}
			foreach(UIButtonPlayAnimation an in anim)
			{
				an.enabled=false;
			}
			
			transform.Find("Background").GetComponent<UISlicedSprite>().color=new Color(0f,0f,0f,1f);
		}
		
		GetScore(lvlName);
		
		// Star values outside 0 to 3 leave the sprite as it was.
		if (star==0)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName="sliced_levelbut0";
		}	
		if (star==1)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName="sliced_levelbut1";
		}
		if (star==2)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName="sliced_levelbut2";
		}
		if (star==3)
		{
			transform.Find("Background").GetComponent<UISlicedSprite>().spriteName="sliced_levelbut3";
		}
	}
    
		private void GetScore(string lvlName)
		{
			score=PlayerPrefs.GetInt(lvlName +"_score");
			star=PlayerPrefs.GetInt(lvlName +"_star");	
		}
	
	// Update is called once per frame
	void Update () {
	}
		
		
		/// <summary>
		/// Stores bools in PlayerPrefs as the ints 1 and 0.
		/// </summary>
		public class PlayerPrefsX
		{
			public static void SetBool(string name, bool booleanValue) 
			{
				
				PlayerPrefs.SetInt(name,booleanValue ? 1 : 0);
				
			} 
			
			// Get a bool from player prefs stored as int
			public static bool GetBool(string name) 
			{
				// Any stored value other than 1, including a missing key read as 0, gives false.
				return PlayerPrefs.GetInt(name) == 1 ? true : false;
			}
			
			/// <summary>
			/// The default is used only when the key is absent; a stored 0 still gives false.
			/// </summary>
			public static bool GetBool(string name, bool defaultValue) 
			{
				if (PlayerPrefs.HasKey(name)) 
				{
					return GetBool(name);
				}
				return defaultValue;
			}
		}
}
