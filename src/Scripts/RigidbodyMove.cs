using UnityEngine;
using UnityEngine.UI;

public class RigidbodyMove : MonoBehaviour
{
    Rigidbody rb;
    private float power=30; // 힘 상수
    float dir; //각도
    private float Maxspeed = 100;
    public Text dir_input;
    public Text power_input;



    // Start is called before the first frame update
    void Start()
    {
        rb = gameObject.GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        controll_boll();
    }

    public void shoot()
    {
        Debug.Log(power_input.text);
        Debug.Log(dir_input.text);
        //인풋창을 읽은후 현재 공 방향 및 속력,각도를 구한후 다시 힘의 에 곱하기 상수를 한후 공에 작용한다.
        power = float.Parse(power_input.text) ;
        power_input.text = "";
        // Powers above 100 are rejected after the field is cleared. power still keeps the parsed
        // value, which also scales the arrow-key force.
        if (power > 100) 
        {
            return;
        }
        dir = float.Parse(dir_input.text);
        if ((dir < 0) || (dir > 360))   
            return;
        // Worked example: 90 degrees gives PI/2, so force is (1,0,0) along +x. 0 degrees points
        // along +z.
        dir = dir * Mathf.PI / 180;
        dir_input.text = "";
        Vector3 force = new Vector3(Mathf.Sin(dir), 0, Mathf.Cos(dir));
        // At power 30 the force magnitude is 3000, applied once with the default ForceMode.
        rb.AddForce(force * (power*100));

    }
    void controll_boll()//방향키로 움직이는 함수
    {
        // 현재 속력이 특정 속력 이하 일때 방향키 적용 가능
        if (rb.velocity.magnitude > Maxspeed)
        {
            return;
        }

        if (Input.GetKey(KeyCode.LeftArrow))
        {
            rb.AddForce(Vector3.left * power);
        }


        if (Input.GetKey(KeyCode.RightArrow))
        {
            rb.AddForce(Vector3.right * power);
        }

        if (Input.GetKey(KeyCode.UpArrow))
        {
            rb.AddForce(Vector3.forward * power);
        }

        if (Input.GetKey(KeyCode.DownArrow))
        {
            rb.AddForce(Vector3.back * power);
        }
    }
}
