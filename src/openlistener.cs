/*
 * Fills this UISprite with the parent's gateButtonScr timer divided by times, so timer 1.5 with
 * times 3 gives 0.5, and destroys this object once the fill reaches 1.
 */
using UnityEngine;

public class openlistener : MonoBehaviour
{


    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (gameObject.transform.parent.GetComponent<gateButtonScr>() != null)
        {
            gameObject.GetComponent<UISprite>().fillAmount = gameObject.transform.parent.GetComponent<gateButtonScr>().timer / gameObject.transform.parent.GetComponent<gateButtonScr>().times;
        }


        if (gameObject.GetComponent<UISprite>().fillAmount >= 1)
        {
            Destroy(gameObject);

        }
    }
}
