// Stand-in for Unity Ads (UnityEngine.Advertisements): only the members that the menu scripts call.
using System;

namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        static bool initialized;

        public static void Initialize(string gameId)
        {
            initialized = true;
            Console.WriteLine("Unity Ads initialised for game " + gameId);
        }

        public static bool IsReady() { return initialized; }
        public static void Show() { Console.WriteLine("Unity Ads video shown"); }
    }
}
