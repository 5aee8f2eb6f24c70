// Stand-in for Unity's value types; Quaternion is a placeholder.
namespace UnityEngine
{
    public struct Vector3
    {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 zero
        {
            get { return new Vector3(0, 0, 0); }
        }

        public static Vector3 one
        {
            get { return new Vector3(1, 1, 1); }
        }
    }

    /// <summary>
    /// Unlike Unity's Quaternion, this one has no fields or members.
    /// </summary>
    public struct Quaternion
    {
    }

    public struct Rect
    {
    }

    public enum KeyCode
    {
        None,
        Escape
    }

    public class WaitForSeconds
    {
        public float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
