// The jobs, typed into a fresh scene
using System.IO;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test gets a fresh scene from the constructor, types commands through Program.Frame and
/// checks the printed line.
/// </summary>
public class SceneTests
{
    public SceneTests()
    {
        Program.LoadScene();
    }

    [Fact]
    public void ClickMovesTheManUnlessOnTheHud()
    {
        // 612 is 100 px right of centre 512; 100 * 2 * 5 / 768 ≈ 1.30.
        Assert.StartsWith("Man (1.30, 0.00, 0.00) ", Program.Frame("click 612 384"));
        Assert.StartsWith("Man (1.30, 0.00, 0.00) ", Program.Frame("hud ResetPosition"));
        Assert.StartsWith("Man (0.00, 0.00, -5.00) ", Program.Frame("click 512 0"));
    }

    [Fact]
    public void RenderCameraMovesZoomsStandsOverTheManAndResets()
    {
        Program.Frame("click 612 384");
        Assert.EndsWith("Camera (0.40, 30.00, 0.00) size 5", Program.Frame("D"));
        Assert.EndsWith("Camera (0.40, 30.00, 0.00) size 3", Program.Frame("wheel 1"));
        Assert.EndsWith("Camera (1.30, 30.00, -20.00) size 1.875", Program.Frame("hud SetPixelPosition"));
        Assert.EndsWith("Camera (0.00, 30.00, 0.00) size 5", Program.Frame("hud ResetPosition"));
    }

    [Fact]
    public void SaveWritesBothTexturesAsPngs()
    {
        // Application.dataPath is static, so this folder stays in use for later tests in the
        // process.
        Application.dataPath = Directory.CreateTempSubdirectory().FullName;
        string folder = Directory.CreateDirectory(Application.dataPath + "/RenderScene/PrerenderTextures/").FullName;
        Program.Frame("hud SaveKeyPressed");
        // In a PNG, bytes 16 to 23 hold the big-endian width and height; 256 is 0, 0, 1, 0.
        byte[] size = { 0, 0, 1, 0, 0, 0, 1, 0 };
        Assert.Equal(size, File.ReadAllBytes(folder + "Background.png")[16..24]);
        Assert.Equal(size, File.ReadAllBytes(folder + "Depth.png")[16..24]);
    }
}
