// Stand-in for the AdBuddiz ads plug-in: no ad network here, so each call prints a line.
using System;

public static class AdBuddizBinding
{
    public static void SetAndroidPublisherKey(string publisherKey)
    {
        Console.WriteLine("AdBuddiz: publisher key " + publisherKey);
    }

    public static void CacheAds()
    {
        Console.WriteLine("AdBuddiz: ads cached");
    }

    public static void ShowAd()
    {
        Console.WriteLine("AdBuddiz: ad shown");
    }
}
