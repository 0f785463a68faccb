using UnityEngine;

public class Shoot_boll : MonoBehaviour
{
    public GameObject shoot_UI;
    /// <summary>
    /// Exactly six entries are expected, and index 0 must be the white ball, because is_stop reads
    /// its isGoal first.
    /// </summary>
    public GameObject[] boll = new GameObject[6];//모든공
    boll[] boll_script = new boll[6];//공 스크립트 배열
    public bool check=true;
    
    void Start()
    {
        for (int i = 0; i < 6; i++)
        {
            boll_script[i] = boll[i].GetComponent<boll>();
        }
    }

   

    // Update is called once per frame
    void FixedUpdate()
    {
        bool stop = is_stop();
        // The shoot UI shows only when shooting is enabled and every ball is still or pocketed.
        shoot_UI.SetActive((check) && (stop));
    }
    bool is_stop()
    {
        //흰 공이 골인을 했으면 모든 입력 종료 
        if (boll_script[0].isGoal)
        {
            return false;
        }
        //공들이 모두 정지 했으면 true 반환
        for (int i = 0; i < 6; i++)
        {
            // This reads the velocity cached in boll.Update, not the live Rigidbody value.
            if(!((boll_script[i].velocity.magnitude < 0.0001f )|| boll_script[i].isGoal))
            {
                return false;
            }
        }
        return true;
    }

    

}
