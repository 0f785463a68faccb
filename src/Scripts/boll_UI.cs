/*
 * Writes the ball's name and its Rigidbody x and z into a Text each frame, labelling z as y.
 */
using UnityEngine;
using UnityEngine.UI;

public class boll_UI : MonoBehaviour
{
    public Text my_position;
    Vector3 rb_position;
    string my_color;
    void Start()
    {
        rb_position = gameObject.GetComponent<Rigidbody>().position;
        my_color = gameObject.name;
    }
    void Update()
    {
        rb_position = gameObject.GetComponent<Rigidbody>().position;
        // Once Holl deactivates a pocketed ball, this Update stops running, so the goal text Holl
        // wrote stays on screen.
        my_position.text = $"{my_color} \n x : {rb_position.x}\n y : {rb_position.z}";
    }
}
