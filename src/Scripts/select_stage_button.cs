/*
 * Shows or hides the six stage buttons and the drag object together, flipping one shared flag on
 * each OnClick.
 */
using UnityEngine;

public class select_stage_button : MonoBehaviour
{

    
    bool check;
    public GameObject button1;
    public GameObject button2;
    public GameObject button3;
    public GameObject button4;
    public GameObject button5;
    public GameObject button6;
    public GameObject drag;

    /// <summary>
    /// check starts false, so all seven objects begin hidden.
    /// </summary>
    void Start()
    {
        button1.SetActive(check);
        button2.SetActive(check);
        button3.SetActive(check);
        button4.SetActive(check);
        button5.SetActive(check);
        button6.SetActive(check);
        drag.SetActive(check);
    }

    /// <summary>
    /// This is called by Drag_UI and by every stage setting script as well as by its own button,
    /// and each call flips visibility again.
    /// </summary>
    public void OnClick() 
    {
        //버튼 숨기기/ 보이기

        check = !check;
        button1.SetActive(check);
        button2.SetActive(check);
        button3.SetActive(check);
        button4.SetActive(check);
        button5.SetActive(check);
        button6.SetActive(check);
        drag.SetActive(check);
    }
}
