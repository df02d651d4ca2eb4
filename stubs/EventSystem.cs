// Stand-in for Unity's event system
namespace UnityEngine.EventSystems;

public class EventSystem
{
    public static EventSystem current = new EventSystem();
    public bool PointerOverHud;
    /// <summary>
    /// Host-set flag, no hit-testing.
    /// </summary>
    public bool IsPointerOverGameObject() => PointerOverHud;
}
