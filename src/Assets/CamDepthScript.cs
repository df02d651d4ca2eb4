using System;
using UnityEngine;

// This script is only to save the render textures (which also uses the Depth color shader, don't remove it)
// Attach it to the Depth camera

public class CamDepthScript : MonoBehaviour
{
    public Shader DepthShader;
    void Start()
    {
        enabled = false;

    }

    public void SaveRenderTexture()
    {
        string path = Application.dataPath + @"/RenderScene/PrerenderTextures/Depth.png";
        RenderTexture rt = GetComponent<Camera>().targetTexture;
        Texture2D tex = new Texture2D(rt.width, rt.height, TextureFormat.RGBA32, false);
        // ReadPixels reads the active render texture, so rt is made active before rendering and
        // cleared after readback.
        RenderTexture.active = rt;
        // Every object is drawn with DepthShader; the empty replacement tag applies it without tag
        // filtering.
        GetComponent<Camera>().RenderWithShader(DepthShader, String.Empty);
        tex.ReadPixels(new Rect(0, 0, rt.width, rt.height), 0, 0);
        RenderTexture.active = null;
        System.IO.File.WriteAllBytes(path, tex.EncodeToPNG());
    }
}
