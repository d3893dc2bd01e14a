/*
 * On start, instantiates the music prefab at a fixed position unless an object named MusicPlayer
 * already exists.
 */
using UnityEngine;

public class MaimMenuavake : MonoBehaviour {

    public GameObject music;
    void Start()
    {
        if (GameObject.Find("MusicPlayer") == null)
        {
            Instantiate(music, new Vector3(0, 0, 16350.48f), Quaternion.identity);
        }
    }
    void Update()
    {
    }

}
