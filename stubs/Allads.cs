// Stand-in for the game's ad wrapper: it shows no ad, and only says which one would show.
using System;
using UnityEngine;

public class Allads : MonoBehaviour
{
    public void ChartBoostInt()
    {
        Console.WriteLine("Ad ChartBoost");
    }

    public void unityWithAdmob()
    {
        Console.WriteLine("Ad UnityAds/AdMob");
    }
}
