using UnityEngine;

// Attach it to the Man
public class ManScript : MonoBehaviour
{
    /// <summary>
    /// Jumps straight to the point in one call, with no speed or path.
    /// </summary>
    public void MoveTo(Vector3 point)
    {
        transform.position = point;
    }
}
