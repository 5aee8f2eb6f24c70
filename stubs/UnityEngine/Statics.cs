// Stand-in for Unity's static services. There is no renderer here: GUI.Label does nothing.
namespace UnityEngine
{
    public static class Random
    {
        static System.Random generator = new System.Random();

        public static int Range(int minInclusive, int maxExclusive)
        {
            return generator.Next(minInclusive, maxExclusive);
        }

        public static float Range(float minInclusive, float maxInclusive)
        {
            return minInclusive + (float)generator.NextDouble() * (maxInclusive - minInclusive);
        }
    }

    public static class Input
    {
        public static bool GetKeyDown(KeyCode key)
        {
            // Only one key can be down per frame here, unlike Unity, which reports each pressed
            // key.
            return Engine.key == key;
        }
    }

    public static class Application
    {
        public static void Quit()
        {
            Engine.Out.WriteLine("quit");
            Engine.quit = true;
        }
    }

    public static class GUI
    {
        public static void Label(Rect position, Texture image)
        {
        }
    }
}
