/*
 * Bounces a ball off this wall by mirroring its velocity across the contact normal.
 */
using UnityEngine;

public class wall_h : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnCollisionEnter(Collision collision)
    {//충돌시 계산 / 반사각 계산
        if (collision.gameObject.CompareTag("boll"))
        {
            Rigidbody rb = collision.gameObject.GetComponent<Rigidbody>();
            // Uses the velocity boll stored in its last Update, taken before this contact.
            Vector3 my_vector = collision.gameObject.GetComponent<boll>().velocity;
            rb.velocity = calculate(my_vector, -collision.GetContact(0).normal);
            
            
        }
    }

    Vector3 calculate(Vector3 a , Vector3 n)
    {//반사각 계산
        // n is divided by its length twice, so any length or sign of n gives the same result. For
        // example, a=(3,0,-4) and n=(0,0,1) give vertical=(0,0,4) and a result of (3,0,4).
        Vector3 vertical = -Vector3.Dot(a, n)/n.magnitude * n/n.magnitude;
        return a+(2*vertical);
    }
}
