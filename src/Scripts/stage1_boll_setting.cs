/*
 * Sets up stage 1: white and red are activated, stopped and placed. The other four balls are
 * hidden and marked isGoal, so Shoot_boll's stop check treats them as already settled.
 */
using UnityEngine;

public class stage1_boll_setting : MonoBehaviour
{
    //버튼 누르면 stage1 세팅
    Vector3 stop = new Vector3(0, 0, 0);
    public GameObject white;
    public GameObject red;
    public GameObject orange;
    public GameObject yellow;
    public GameObject blue;
    public GameObject black;
    
    public GameObject select_button;

    public void OnClick()
    {
        white.SetActive(true);
        white.GetComponent<boll>().isGoal = false;
        // Zeroing velocity before moving keeps the ball from carrying its old motion to the new
        // spot.
        white.GetComponent<Rigidbody>().velocity = stop;
        white.transform.position= new Vector3(42.3f, 3.365f, 63.5f);

        red.SetActive(true);
        red.GetComponent<boll>().isGoal = false;
        red.GetComponent<Rigidbody>().velocity = stop;
        red.transform.position = new Vector3(240, 3.365f, 116);

        orange.SetActive(false);
        orange.GetComponent<boll>().isGoal = true;
        

        yellow.SetActive(false);
        yellow.GetComponent<boll>().isGoal = true;
        

        blue.SetActive(false);
        blue.GetComponent<boll>().isGoal = true;
       

        black.SetActive(false);
        black.GetComponent<boll>().isGoal = true;

        // Flips select_stage_button's flag, toggling the stage buttons and the drag object.
        select_button.GetComponent<select_stage_button>().OnClick();
    }
}
