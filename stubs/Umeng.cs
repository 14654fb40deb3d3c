// Stand-in for the Umeng analytics SDK, a service that can't be reached here: each call prints a line.
using System;

namespace Umeng
{
    public class Analytics
    {
        public static void StartWithAppKeyAndChannelId(string appKey, string channelId)
        {
            Console.WriteLine("Umeng: StartWithAppKeyAndChannelId(" + appKey + ", " + channelId + ")");
        }

        public static void EnableActivityDurationTrack(bool isTraceActivity)
        {
            Console.WriteLine("Umeng: EnableActivityDurationTrack(" + isTraceActivity + ")");
        }
    }

    public class GA : Analytics
    {
        public static void StartLevel(string level)
        {
            Console.WriteLine("Umeng: StartLevel(" + level + ")");
        }
    }
}
