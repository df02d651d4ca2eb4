using UnityEngine;

// This script is only to save the render textures
// Attach it to the Render camera

public class CamColorScript : MonoBehaviour
{
    void Start()
    {
        enabled = false;
        
    }

    public void SaveRenderTexture()
    {
        string path = Application.dataPath + @"/RenderScene/PrerenderTextures/Background.png";
        RenderTexture rt = GetComponent<Camera>().targetTexture;
        Texture2D tex = new Texture2D(rt.width, rt.height, TextureFormat.RGBA32, false);
        // ReadPixels copies from whichever render texture is active, so rt stays active through
        // rendering and readback, then reverts to the screen.
        RenderTexture.active = rt;
        GetComponent<Camera>().Render();
        tex.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
        RenderTexture.active = null;
        System.IO.File.WriteAllBytes(path, tex.EncodeToPNG());
    }
}
