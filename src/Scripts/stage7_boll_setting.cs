/*
 * Starts stage 7 by reactivating all six balls and clearing each isGoal flag, then toggling the
 * stage menu.
 */
using UnityEngine;

public class stage7_boll_setting : MonoBehaviour
{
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
        // No velocity or position is set here, so each ball comes back where it was, including the
        // spot where a pocketed ball was hidden.
        white.SetActive(true);
        white.GetComponent<boll>().isGoal = false;

        red.SetActive(true);
        red.GetComponent<boll>().isGoal = false;

        orange.SetActive(true);
        orange.GetComponent<boll>().isGoal = false;

        yellow.SetActive(true);
        yellow.GetComponent<boll>().isGoal = false;

        blue.SetActive(true);
        blue.GetComponent<boll>().isGoal = false;

        black.SetActive(true);
        black.GetComponent<boll>().isGoal = false;


        select_button.GetComponent<select_stage_button>().OnClick();
    }
}
