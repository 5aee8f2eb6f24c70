// Stand-in for Unity's audio and animation. There is no audio device: Play prints the sound.
// Every clip lasts 1 s here; entering a state prints it.
namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void Play()
        {
            Engine.Out.WriteLine("sound " + gameObject.name);
        }
    }

    public struct AnimatorStateInfo
    {
        public float normalizedTime;
    }

    public class Animator : Component
    {
        string state = "idle";
        internal float time;

        public void Play(string stateName)
        {
            if (stateName != state)
            {
                state = stateName;
                time = 0;
                Engine.Out.WriteLine("animation " + gameObject.name + " " + stateName);
            }
        }

        public void Play(string stateName, int layer, float normalizedTime)
        {
            Play(stateName);
            time = normalizedTime;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo { normalizedTime = time };
        }
    }
}
