// Stand-in for the part of Unity's engine that plastic_fps_controller calls; not Unity itself.
using System.Collections.Generic;
using Numerics = System.Numerics;

namespace UnityEngine;

public class MonoBehaviour
{
    public Transform transform { get; } = new();
}

public class Transform
{
    /// <summary>
    /// Unity reads eulerAngles back within 0 to 360, but these plain fields keep any value.
    /// </summary>
    public Vector3 position, eulerAngles;

    // Unity turns about z, then x, then y, as System.Numerics does with roll, pitch and yaw.
    public Numerics.Quaternion rotation => Numerics.Quaternion.CreateFromYawPitchRoll(
        float.DegreesToRadians(eulerAngles.y), float.DegreesToRadians(eulerAngles.x), float.DegreesToRadians(eulerAngles.z));
}

public struct Vector2(float x, float y)
{
    public float x = x, y = y;
}

public struct Vector3(float x, float y, float z)
{
    public float x = x, y = y, z = z;

    public static Vector3 zero => default;

    public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);

    public static Vector3 operator *(Numerics.Quaternion rotation, Vector3 point)
    {
        var turned = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), rotation);
        return new Vector3(turned.X, turned.Y, turned.Z);
    }

    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public enum KeyCode { W, A, S, D, Q, E, LeftShift, LeftControl, Escape, Mouse0, Mouse1 }

public static class Input
{
    // The player sets these each frame.
    public static HashSet<KeyCode> held = new(), heldBefore;
    public static Dictionary<string, float> axes = new();

    public static bool GetKey(KeyCode key) => held.Contains(key);

    public static bool GetKeyDown(KeyCode key) => GetKey(key) && !heldBefore.Contains(key);

    public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);

    /// <summary>
    /// An unknown axis name gives 0 here, where Unity throws.
    /// </summary>
    public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
}

public static class Time
{
    /// <summary>
    /// Fixed in this stub, while Unity gives the time since the last frame.
    /// </summary>
    public static float deltaTime => 0.02f;
}

public enum CursorLockMode { None, Locked }

public static class Cursor
{
    public static CursorLockMode lockState;
    public static bool visible = true;
}

public static class Application
{
    public static bool quitting;

    public static void Quit()
    {
        quitting = true;
    }
}
