// Stand-in for the Unity engine: only the members the game's files call.
namespace UnityEngine
{
    public struct Quaternion
    {
        public float x;
        public float y;
        public float z;
        public float w;

        public static Quaternion identity { get { return new Quaternion(0f, 0f, 0f, 1f); } }

        public Quaternion(float x, float y, float z, float w)
        {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        // The rotation of z degrees about z, then x about x, then y about y (Unity's order).
        public static Quaternion Euler(float x, float y, float z)
        {
            const float halfDegToRad = (float)(System.Math.PI / 360.0);
            Quaternion qx = new Quaternion((float)System.Math.Sin(x * halfDegToRad), 0f, 0f, (float)System.Math.Cos(x * halfDegToRad));
            Quaternion qy = new Quaternion(0f, (float)System.Math.Sin(y * halfDegToRad), 0f, (float)System.Math.Cos(y * halfDegToRad));
            Quaternion qz = new Quaternion(0f, 0f, (float)System.Math.Sin(z * halfDegToRad), (float)System.Math.Cos(z * halfDegToRad));
            return qy * qx * qz;
        }

        // The rotation rhs followed by lhs.
        public static Quaternion operator *(Quaternion lhs, Quaternion rhs)
        {
            return new Quaternion(
                lhs.w * rhs.x + lhs.x * rhs.w + lhs.y * rhs.z - lhs.z * rhs.y,
                lhs.w * rhs.y + lhs.y * rhs.w + lhs.z * rhs.x - lhs.x * rhs.z,
                lhs.w * rhs.z + lhs.z * rhs.w + lhs.x * rhs.y - lhs.y * rhs.x,
                lhs.w * rhs.w - lhs.x * rhs.x - lhs.y * rhs.y - lhs.z * rhs.z);
        }
    }
}
