using UnityEngine;

// This script is only to save the render textures (when it's called by Hud Canvas Button & Keyboard script)
public class GeneralScriptTexture : MonoBehaviour
{
    public Camera CameraDepth;
    public Camera CameraColor;

    void Start()
    {
        
    }   

    void Update()
    {
        
    }

    /// <summary>
    /// Writes Depth.png, then Background.png; each camera needs its save script and a target
    /// texture.
    /// </summary>
    public void SaveKeyPressed()
    {
        CameraDepth.GetComponent<CamDepthScript>().SaveRenderTexture();
        CameraColor.GetComponent<CamColorScript>().SaveRenderTexture();
    }

}
