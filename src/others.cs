/*
 * Starts the background music through MusicManager when the scene loads.
 */
using UnityEngine;

public class others : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        MusicManager.Singleton.PlayBgMusic();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
