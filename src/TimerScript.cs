using UnityEngine;

/// <summary>
/// Counts whole seconds of unpaused play and shows them on the label.
/// </summary>
public class TimerScript : MonoBehaviour
{
    public int time;
    private float timer;

	// Use this for initialization
	void Start () 
    {
	
	}

	// Update is called once per frame
	void Update () 
    {
        // Paused frames add nothing, so the count only tracks active play.
        if (!Camera.mainCamera.GetComponent<swipe>().paused)
        {
            timer = timer + Time.deltaTime;
            if (timer >= 1)
            {
                time = time + 1;
                // Resetting to zero drops the leftover fraction, so each counted second can run
                // slightly long.
                timer = 0;
            }
            gameObject.GetComponent<UILabel>().text = time.ToString();
        }
	}
}
