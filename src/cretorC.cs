/*
 * Spawns random cube prefabs onto a grid, row by row. Each Update while cubcount is positive it
 * picks a prefab 1 to 8, and a pick that repeats the previous one does nothing that frame. A new
 * pick advances the column, wrapping to the next row, uses up one cubcount, adds one to c9C's
 * score and instantiates the matching cu prefab. Escape loads scene 2.
 */
using UnityEngine;

public class cretorC : MonoBehaviour {

	public AudioClip otherClip;

	private int ran;
	private int ranhold;
	/// <summary>
	/// Columns run 2 through 7: xHz is raised before each spawn, so 1 becomes 2, and after 7 it
	/// resets to 1 and is raised to 2 again.
	/// </summary>
	public float xHz=1;
	public float yHz;
	
	public GameObject cu1;
	public GameObject cu2;
	public GameObject cu3;
	public GameObject cu4;
	public GameObject cu5;
	public GameObject cu6;
	public GameObject cu7;
	public GameObject cu8;

	/// <summary>
	/// Spawns still owed. cunt stays true while this is positive, and c9C adds to it when blocks
	/// run low.
	/// </summary>
	public int cubcount=54;
	public bool cunt=true;


	void Start () {
	}

	void ress()
	{
		Application.LoadLevel(1);
	}
	
	void OnGUI()
	{
	}

	// Update is called once per frame
	void Update () {
		GameObject creator=GameObject.Find("CubeCreator");

		if (Input.GetKeyDown(KeyCode.Escape))
		{
			 Application.LoadLevel(2);
		}


		if (cubcount<=0)
		{
			cunt=false;
		}
		if (cubcount>0)
		{ 
		cunt=true;
		// Integer Random.Range leaves out 9, so ranhold is 1 to 8.
		ranhold=Random.Range(1,9);
		if (ran!=ranhold)
			{
				ran=ranhold;
				cubcount--;
				
			// Row wrap: with xHz at 7, yHz goes up by one (capped at 12), the row sound plays, and
			// this spawn lands in column 2.
			if (xHz==7)
			{
				yHz++;
				xHz=1;
				if (yHz>12)
				{
					yHz=12;
				}
				audio.Play();
				audio.clip=otherClip;
				audio.Play();
			}
			
			if (xHz<7)
			{
				xHz++;
			}
			// Every spawn adds a point, so the first 54 spawns bring score to 54, which c9C
			// displays as 0.
			creator.GetComponent<c9C>().score++;
			if (ran==1)
			{
				Instantiate(cu1,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			if (ran==2)
			{
				Instantiate(cu2,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			if (ran==3)
			{
				Instantiate(cu3,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			if (ran==4)
			{
				Instantiate(cu4,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			if (ran==5)
			{
				Instantiate(cu5,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			if (ran==6)
			{
				Instantiate(cu6,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			if (ran==7)
			{
				Instantiate(cu7,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			if (ran==8)
			{
				Instantiate(cu8,new Vector3(xHz,yHz,0f),transform.rotation);
			}
			}
		}
	}
}
