// Stand-in of the Unity engine, for running this game's scripts outside Unity: application, time and log.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static int targetFrameRate = -1;

        // Ends the frame loop.
        public static void Quit()
        {
            Engine.quit = true;
        }
    }

    public static class QualitySettings
    {
        public static int vSyncCount;
    }

    public static class Time
    {
        // The frame step: the game sets 60 frames a second.
        public static float deltaTime => 1f / 60;

        // Game time, in seconds since the world was reset.
        public static float time { get; internal set; }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        // Draws nothing: there is no renderer here.
        public static void DrawRay(Vector3 start, Vector3 dir, Color color)
        {
        }
    }
}
