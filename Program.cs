// The host's part: builds the scene, calls Start, then runs a frame a typed line
using System;
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Builds a scene and then runs one frame for each line read from standard input, printing the
/// Man's position and the Render Camera's position and orthographic size. LoadScene empties the
/// shared GameObject.All list, creates the Man, three cameras and a General object, wires their
/// references, and only then sends Start to every object. Frame turns a typed command into the
/// static Input and EventSystem state and sends Update to every object. For a "hud" command, Frame
/// also sends the second word as a message.
/// </summary>
public static class Program
{
    public static void Main()
    {
        LoadScene();
        string line;
        while ((line = Console.ReadLine()) != null) Console.WriteLine(Frame(line));
    }

    public static void LoadScene()
    {
        // Each call, including each test's constructor, starts from an empty list; otherwise Find
        // would still return the first-added objects from an earlier scene.
        GameObject.All.Clear();
        GameObject man = new GameObject("Man");
        man.AddComponent<ManScript>();
        Camera.main = NewCamera("Main Camera");
        Camera render = NewCamera("Render Camera");
        render.targetTexture = new RenderTexture { width = 256, height = 256 };
        render.gameObject.AddComponent<ShowCamScript>();
        render.gameObject.AddComponent<CamColorScript>();
        Camera depth = NewCamera("Depth Camera");
        depth.targetTexture = new RenderTexture { width = 256, height = 256 };
        depth.gameObject.AddComponent<CamDepthScript>().DepthShader = new Shader();
        GeneralScriptTexture general = new GameObject("General").AddComponent<GeneralScriptTexture>();
        general.gameObject.AddComponent<GeneralScriptRender>().Cube = man;
        general.CameraColor = render;
        general.CameraDepth = depth;
        // Start comes last so that every Start method can already read Cube, CameraColor and
        // CameraDepth.
        GameObject.All.ForEach(o => o.SendMessage("Start"));
    }

    private static Camera NewCamera(string name)
    {
        GameObject camera = new GameObject(name);
        // Every camera starts 30 units above the ground plane y = 0, which ScreenPointToRay casts
        // straight down onto.
        camera.transform.position = new(0, 30, 0);
        return camera.AddComponent<Camera>();
    }

    public static string Frame(string line)
    {
        string[] words = line.Trim().Split(' ');
        // Only a first word naming a KeyCode, such as "D", sets a key; "click", "wheel" and "hud"
        // leave it null.
        Input.Key = Enum.TryParse(words[0], out KeyCode key) ? key : null;
        Input.LeftButtonDown = words[0] == "click" || words[0] == "hud";
        EventSystem.current.PointerOverHud = words[0] == "hud";
        Input.ScrollWheel = words[0] == "wheel" ? float.Parse(words[1]) : 0;
        // Other commands keep the previous click's position, since Input is static.
        if (words[0] == "click") Input.mousePosition = new(float.Parse(words[1]), float.Parse(words[2]), 0);
        GameObject.All.ForEach(o => o.SendMessage("Update"));
        // Components without a method of that name are skipped.
        if (words[0] == "hud") GameObject.All.ForEach(o => o.SendMessage(words[1]));
        Camera render = GameObject.Find("Render Camera").GetComponent<Camera>();
        // Positions print with two decimals but the size with default float formatting, e.g. "size
        // 1.875".
        return $"Man {GameObject.Find("Man").transform.position} Render Camera {render.transform.position} size {render.orthographicSize}";
    }
}
