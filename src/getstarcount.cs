/*
 * At startup sums the saved star counts of levels start through end and shows the total over
 * maxstar in the attached label. It marks unlocklogo as unlocked once the sum reaches 35.
 */
using UnityEngine;

public class getstarcount : MonoBehaviour {
	public int starcount;
	public string maxstar="/35";
	public bool unlock1520=false;
	public GameObject unlocklogo;
	public int start=1;
	public int end=20;
	// Use this for initialization
	void Start () {
		for (int i=start;i<=end;i++){
			// Levels with no saved value add 0, since PlayerPrefs.GetInt defaults to 0.
			starcount=starcount+PlayerPrefs.GetInt("level"+i.ToString()+"_star");
		}
		gameObject.GetComponent<UILabel>().text=starcount.ToString()+maxstar;
		if(starcount>=35)
			unlock1520=true;
		if(unlock1520)
			unlocklogo.GetComponent<UISprite>().spriteName="unlocked";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
