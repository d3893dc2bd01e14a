/*
 * Plays the textures loaded from Resources under _imagePath as a flipbook, moving to the next
 * frame every 1 / fps seconds, and loads scene index 1 after the last texture. A touch or mouse
 * click skips ahead.
 */
using UnityEngine;

public class introscrpt : MonoBehaviour
{
    public string _imagePath;
    
    int w8 ;
    private Texture2D[] _typedTextures1;
    int _displayed;
    float timer;
    public float fps;
    private float sec;
    // Use this for initialization
    void Start()
    {
        Object[] loaded = Resources.LoadAll(_imagePath, typeof(Texture2D));
        _typedTextures1 = new Texture2D[loaded.Length];
        for (int i = 0; i < loaded.Length; ++i)
        {
            _typedTextures1[i] = (Texture2D)loaded[i];
        }
    }

    // Update is called once per frame
    void Update()
    {
         timer = timer + Time.deltaTime;

         sec = 1 / fps ;
         Debug.Log(sec);

        if (_typedTextures1 != null && _typedTextures1.Length > 0)
        {
            renderer.material.mainTexture = _typedTextures1[_displayed];
            if (timer >= sec)
            {
                _displayed = _displayed + 1;
                // When the index reaches 39 it is held there for 181 more ticks, counted by w8
                // from 0 to 180, before playback continues; at 30 fps that is about six seconds.
                if (_displayed >= 39 && w8 <= 180)
                {
                    _displayed = 39;
                    w8 = w8 + 1;
                    Debug.Log("neme");
                }
                timer = 0;
            }
            if (_displayed >= _typedTextures1.Length)
            {
                loadmenu();
               
                _displayed = 0;
            }

        }


        // Setting w8 past 180 stops the hold at 39. The menu then loads once the index reaches the
        // texture count.
        if( Input.touchCount > 0 || Input.GetMouseButtonDown(0))
        {
            _displayed = 87;
            w8 = 181;
        }
    }

    void loadmenu()
    {
            Application.LoadLevel(1);
    }
}
