using UnityEngine;

/// <summary>
/// Holds no behaviour: Start and Update are empty.
/// </summary>
public class gamemanager : MonoBehaviour
{
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
