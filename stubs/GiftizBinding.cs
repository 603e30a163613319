// Stand-in for the Giftiz rewards plug-in: no rewards service here, so it prints a line.
using System;

public static class GiftizBinding
{
    public static void missionComplete()
    {
        Console.WriteLine("Giftiz: mission complete");
    }
}
