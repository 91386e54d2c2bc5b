// Stand-in for the AdMob plugin: the ad service is not rebuilt; it prints that an interstitial was shown.
using System;

public static class AdMobAndroid
{
    public static void displayInterstital()
    {
        Console.WriteLine("AdMob stand-in: interstitial shown");
    }
}
