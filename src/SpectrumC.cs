/*
 * Shrinks this object's starting scale in time with the music by dividing it by 1 plus rate times
 * the sum of eight spectrum bins from the "MainThemeB" audio source. If that object is missing,
 * the source set in the inspector is used.
 */
using UnityEngine;

public class SpectrumC : MonoBehaviour
{
    public AudioSource ad;
    public int channel;
    public float[] spectrum;
    private float[] volume;
    private GameObject maintheme;
    public int numSamples;
    private Vector3 fsize;
    public float rate = 1f;

	// Use this for initialization
	void Start () 
    {
        fsize = transform.localScale;
        // GetSpectrumData needs numSamples to be a power of two from 64 to 8192, which also makes
        // sure index 20 exists.
        volume = new float[numSamples];
        spectrum = new float[numSamples];
        maintheme = GameObject.Find("MainThemeB");
        if (maintheme != null)
        {
            ad = maintheme.GetComponent<AudioSource>();
        }
	}

	// Update is called once per frame
	void Update () 
    {
        ad.GetOutputData(volume, channel);
        ad.GetSpectrumData(spectrum, channel, FFTWindow.BlackmanHarris);
        transform.localScale = fsize / (1 + (spectrum[0] + spectrum[8] + spectrum[10] + spectrum[12] + spectrum[14] + spectrum[16] + spectrum[18] + spectrum[20]) * rate);
	}
}
