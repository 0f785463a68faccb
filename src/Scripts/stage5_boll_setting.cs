/*
 * Sets up stage 5 with four balls: white, red, orange and black are activated, stopped and placed.
 * Yellow and blue are hidden and flagged isGoal.
 */
using UnityEngine;

public class stage5_boll_setting : MonoBehaviour
{
    //버튼 누르면 stage5 세팅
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
        white.GetComponent<Rigidbody>().velocity = stop;
        white.transform.position = new Vector3(42.3f, 3.365f, 63.5f);

        red.SetActive(true);
        red.GetComponent<boll>().isGoal = false;
        red.GetComponent<Rigidbody>().velocity = stop;
        // White, red and black all sit on z 63.5, so red lies between white (x 42.3) and black (x
        // 190.5) along x.
        red.transform.position = new Vector3(166.5f, 3.365f, 63.5f);

        orange.SetActive(true);
        orange.GetComponent<boll>().isGoal = false;
        orange.GetComponent<Rigidbody>().velocity = stop;
        // Orange is at black's x with z 24 less (63.5 - 39.5), and red is 24 less in x (190.5 -
        // 166.5).
        orange.transform.position = new Vector3(190.5f, 3.365f, 39.5f);


        yellow.SetActive(false);
        yellow.GetComponent<boll>().isGoal = true;


        blue.SetActive(false);
        blue.GetComponent<boll>().isGoal = true;


        black.SetActive(true);
        black.GetComponent<boll>().isGoal = false;
        black.GetComponent<Rigidbody>().velocity = stop;
        black.transform.position = new Vector3(190.5f, 3.365f, 63.5f);

        select_button.GetComponent<select_stage_button>().OnClick();
    }
}
