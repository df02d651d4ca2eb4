/*
 * Each frame, a left click that is not over a UI element is raycast from the main camera, and the
 * hit point is sent to the Cube's ManScript as its move target.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class GeneralScriptRender : MonoBehaviour
{
    public GameObject Cube;
    void Start()
    {
        
    }

    void Update()
    {
        CheckMouseLeftClick();
    }

    void CheckMouseLeftClick()
    {   
        if (Input.GetMouseButtonDown(0))
        {
            // Returning here keeps clicks on UI elements from also moving the Cube.
            if (EventSystem.current.IsPointerOverGameObject()) return;

            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

            // A click that hits no collider within 100 units moves nothing.
            if (Physics.Raycast(ray, out hit, 100))
            {
                Cube.GetComponent<ManScript>().MoveTo(hit.point);
            }     
        }
    }

}
