using UnityEngine;

public class LevelManger : MonoBehaviour
{
    public GameObject[] players;
    public GameObject[] Levels;
    public RCCCarCamera cam;
    public int index;
    // Use this for initialization
    void Start()
    {
        // Throws on a non-integer argument; the same index picks the car, the map and the camera
        // target, so the arrays must line up.
        index = int.Parse(MadLevelManager.MadLevel.arguments);
        players[index].SetActive(true);
        Levels[index].SetActive(true);
        cam.playerCar = players[index].transform;
    }

    // Update is called once per frame
    void Update()
    {

    }

}
