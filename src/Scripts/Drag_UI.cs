/*
 * Lets the player switch from shooting to moving balls by hand and back. OnClick toggles the stage
 * buttons, shows the apply button, hides the select and shoot UI and clears Shoot_boll.check.
 * Update then drags whichever ball was pressed to the point the mouse ray hits, each frame. apply
 * reverses these UI changes and turns shooting back on.
 */
using UnityEngine;

public class Drag_UI : MonoBehaviour
{
    public GameObject apply_button;
    public GameObject select_button;
    public GameObject shoot_UI;
    bool check;
    GameObject boll;

    void Start()
    {
        apply_button.SetActive(check);
        
    }

    // Update is called once per frame
    void Update()
    {
        if (check == true)
        {
            drag_boll();
        }
    }

    public void OnClick()
    {
        select_button.GetComponent<select_stage_button>().OnClick();
        apply_button.SetActive(true);
        select_button.SetActive(false);
        shoot_UI.SetActive(false);
        // Shoot_boll ANDs this flag into the shoot UI's visibility every physics step, so that UI
        // stays hidden while balls are being dragged.
        gameObject.GetComponent<Shoot_boll>().check = false;
        check = true;
    }

    void drag_boll()
    {
        //마우스로 공을 끌어 당겨 움직이기
        RaycastHit hit;
        if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit, 100))
        {
            Debug.Log(hit.transform.gameObject.name);
            if (hit.transform.gameObject.CompareTag("boll") && Input.GetMouseButtonDown(0))
            {
                this.boll = hit.transform.gameObject;
            }
            if (boll == null)
                return;
            if (Input.GetMouseButton(0))
            {
                // Only x and z follow the mouse; y stays at 3.365, the height the stage scripts
                // place balls at.
                boll.transform.position = new Vector3(hit.point.x, 3.365f, hit.point.z);

            }
            if (Input.GetMouseButtonUp(0))
            {
                this.boll = null;
            }

        }
    }
    public void apply()
    {
        apply_button.SetActive(false);
        select_button.SetActive(true);
        shoot_UI.SetActive(true);
        gameObject.GetComponent<Shoot_boll>().check = true;
        check = false;
    }



}
