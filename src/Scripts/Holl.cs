using UnityEngine;

public class Holl : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("boll")) 
        {
            // isGoal is set before deactivating, so Shoot_boll.is_stop counts this ball as
            // settled.
            collision.gameObject.GetComponent<boll>().isGoal = true;
            collision.gameObject.SetActive(false);
            // boll_UI.Update stops once the ball is inactive, so this goal text stays on screen.
            collision.gameObject.GetComponent<boll_UI>().my_position.text = $"{collision.gameObject.name} \n {this.gameObject.name} goal";
        }
    }
}
