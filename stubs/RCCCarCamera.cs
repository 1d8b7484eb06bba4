// Stand-in for the Realistic Car Controller's camera: it only says which car it follows.
using System;
using UnityEngine;

public class RCCCarCamera : MonoBehaviour
{
    public Transform playerCar
    {
        set { Console.WriteLine("Camera follows " + value.name); }
    }
}
