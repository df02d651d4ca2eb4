// Stand-in for the Unity engine: only the members that the scripts call. It renders nothing.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StbImageWriteSharp;

namespace UnityEngine;

public class Component
{
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
    public T GetComponent<T>() => gameObject.GetComponent<T>();
}

public class MonoBehaviour : Component
{
    public bool enabled = true;
}

public class Transform
{
    public Vector3 position;
}

public class GameObject
{
    public static List<GameObject> All = new();
    public string name;
    public Transform transform = new();
    private List<Component> Components = new();

    public GameObject(string name)
    {
        this.name = name;
        All.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        T component = new T { gameObject = this };
        Components.Add(component);
        return component;
    }

    public T GetComponent<T>() => Components.OfType<T>().FirstOrDefault();
    public static GameObject Find(string name) => All.Find(o => o.name == name);

    /// <summary>
    /// A method name that no component defines is skipped silently here, whereas Unity's
    /// SendMessage by default logs an error when nothing receives it.
    /// </summary>
    public void SendMessage(string methodName) => Components.ForEach(c => c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(c, null));
}

public struct Vector3
{
    public float x, y, z;
    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    public static Vector3 left = new(-1, 0, 0);
    public static Vector3 right = new(1, 0, 0);
    public static Vector3 forward = new(0, 0, 1);
    public static Vector3 back = new(0, 0, -1);
    public static Vector3 operator +(Vector3 a, Vector3 b) => new(a.x + b.x, a.y + b.y, a.z + b.z);
    public static Vector3 operator *(Vector3 a, float d) => new(a.x * d, a.y * d, a.z * d);
    public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
}

public record struct Ray(Vector3 origin, Vector3 direction);

public struct RaycastHit
{
    public Vector3 point;
}

// The world's one collider: the ground, y = 0
public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hit, float maxDistance)
    {
        float distance = -ray.origin.y / ray.direction.y;
        hit = new RaycastHit { point = ray.origin + ray.direction * distance };
        return distance >= 0 && distance <= maxDistance;
    }
}

public class Camera : Component
{
    public static Camera main;
    public RenderTexture targetTexture;
    public float orthographicSize = 5;
    public void Render() { }
    public void RenderWithShader(Shader shader, string replacementTag) { }

    public Ray ScreenPointToRay(Vector3 point)
    {
        // Unlike Unity, rotation and projection are ignored: the ray always points straight down,
        // and screen y maps to world z. For example, click 612 384 gives an x offset of 100 * 10 /
        // 768 ≈ 1.30.
        float unit = 2 * orthographicSize / Screen.height;
        Vector3 offset = new((point.x - Screen.width / 2f) * unit, 0, (point.y - Screen.height / 2f) * unit);
        return new Ray(transform.position + offset, new(0, -1, 0));
    }
}

public class Shader { }

public class RenderTexture
{
    public static RenderTexture active;
    public int width, height;
}

public enum TextureFormat { RGBA32 }

public struct Rect
{
    public Rect(float x, float y, float width, float height) { }
}

public class Texture2D(int width, int height, TextureFormat format, bool mipChain)
{
    public void ReadPixels(Rect source, int destX, int destY) { }

    public byte[] EncodeToPNG()
    {
        MemoryStream stream = new();
        // ReadPixels keeps nothing, so unlike Unity this PNG holds only zero bytes at the
        // texture's size.
        new ImageWriter().WritePng(new byte[width * height * 4], width, height, ColorComponents.RedGreenBlueAlpha, stream);
        return stream.ToArray();
    }
}

public enum KeyCode { A, D, S, W }

public static class Input
{
    public static Vector3 mousePosition;
    public static bool LeftButtonDown;
    public static KeyCode? Key;
    public static float ScrollWheel;
    public static bool GetMouseButtonDown(int button) => button == 0 && LeftButtonDown;
    public static bool GetKey(KeyCode key) => Key == key;
    public static float GetAxis(string axisName) => axisName == "Mouse ScrollWheel" ? ScrollWheel : 0;
}

public static class Time
{
    public static float deltaTime = 0.1f;
}

public static class Screen
{
    public static int width = 1024, height = 768;
}

public static class Application
{
    public static string dataPath = Path.GetFullPath("src/Assets");
}
