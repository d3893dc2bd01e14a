/*
 * Runs the main menu: Escape toggles a quit dialog whose open and close animations play once per
 * toggle, and the object's material shows one of two frame sequences loaded from Resources. While
 * atmain is true the first sequence loops; Playbut switches to the second, which plays forward and
 * loops from frame 6. Back runs it backward from frame 29 at most until it passes 0, then returns
 * to the first sequence. Frames advance each time 1/fps seconds have accumulated.
 */
using UnityEngine;

public class MainMenuhandler : MonoBehaviour {
	
	//Quit Dialog
	public bool quitDialog = false;
	private bool quitanim1 = false;
	
	//Gif
	public string _imagePath3;
	public string _imagePath4;
	private Texture2D[] _typedTextures3;
	private Texture2D[] _typedTextures4;
	private int _displayed3;
	private int _displayed4;
	private float timer = 0.0f;
	public float fps;
	private float sec;
	
	//next scene
	public bool atmain = true;
	private bool quitanim2 = true;
	public bool back = false;
	
	
	void Start ()
	{
		UnityEngine.Object[] textures3 = Resources.LoadAll(_imagePath3, typeof(Texture2D));
		// Copying into typed arrays lets each frame index a texture directly.
		_typedTextures3 = new Texture2D[textures3.Length];
		for( int i = 0;i < textures3.Length; i++ )
			_typedTextures3[i] = (Texture2D)textures3[i];
		
		UnityEngine.Object[] textures4 = Resources.LoadAll(_imagePath4, typeof(Texture2D));
		_typedTextures4 = new Texture2D[textures4.Length];
		for( int i = 0;i < textures4.Length; i++ )
			_typedTextures4[i] = (Texture2D)textures4[i];
		
	Debug.Log("Textures Loaded: " + _typedTextures3.Length);
	}
	
	void noQuit()
	{
		Debug.Log("bastiii");
		quitDialog = false;
	}
	
	void yesQuit()
	{
		Application.Quit();
	}
	
	void Update()
	{
		
		if(Input.GetKeyDown(KeyCode.Escape)==true)
		{
			
			quitDialog = !quitDialog;
			
			
		}
		
		// quitanim1 and quitanim2 are one-shot latches: opening clears quitanim2 so the next close
		// plays "Quit2" once, and closing clears quitanim1 so the next open plays "Quit" once.
		// quitanim2 starts true, so no close animation plays at startup.
		if(quitDialog == true)
		{
			
			GameObject thingToQuit = GameObject.Find("QuitDialog");
			if(quitanim1 == false)
			{
			thingToQuit.animation.Play("Quit");
			quitanim1 = true;
			}
			quitanim2 = false;
			
		}
		
		if(quitDialog == false)
		{
			GameObject thingToQuit = GameObject.Find("QuitDialog");
			if(quitanim2 == false)
			{
				Debug.Log("ebenin");
			thingToQuit.animation.Play("Quit2");
			quitanim2 = true;
			}
			
			quitanim1 = false;
			
		}
		
		// GIF daa update oluyo
		timer += Time.deltaTime;
		// With fps at 0, sec becomes infinite and frames stop advancing.
		sec = 1/fps;
		
		if(atmain == true)
		{
		if(_typedTextures3 != null && _typedTextures3.Length > 0)
		{
				renderer.material.mainTexture = _typedTextures3[ _displayed3 ];
				// The current frame is drawn before the index moves, so a new index first shows on
				// the next frame; timer is reset to 0, dropping any leftover time.
				if(timer >= sec)
				{
					_displayed3++;
					timer = 0;
				}
				if ( _displayed3 >= _typedTextures3.Length )
					_displayed3 = 0;
		}
		}
		
		if(atmain == false)
		{
			
			if(_typedTextures4 != null && _typedTextures4.Length > 0)
			{
				renderer.material.mainTexture = _typedTextures4[ _displayed4 ];
					if(timer >= sec)
					{
						if(back == false)
						{
						_displayed4++;
						}
						if(back == true)
						{
							// Clamping to 30 before the decrement starts reverse playback at index
							// 29 at most; a sequence at frame 40 jumps to 29.
							if(_displayed4 >= 30)
							{
								_displayed4 = 30;
							}
						_displayed4 -= 1;
						}
						timer = 0;
					}
					// Forward playback loops to frame 6, not 0, so frames 0 to 5 play only when
					// the sequence is entered.
					if ( _displayed4 >= _typedTextures4.Length )
						_displayed4 = 6;
				// Once reverse playback passes 0, the index is reset and display returns to the
				// first sequence.
				if(_displayed4 <= -1)
				{
					_displayed4 = 0;
					back = false;
					atmain = true;
				}
			}
			
		}
			
	}
	
	void Playbut()
	{
		atmain = false;
	}
	
	void Back()
	{
		back = true;
	}
	
}
