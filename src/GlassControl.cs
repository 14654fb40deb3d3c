/*
 * Pushes a glass body sideways when it enters a trigger tagged "windzone", using that zone's
 * WindZone force as the x component.
 */
using UnityEngine;

public class GlassControl : MonoBehaviour
{
    
    void Start()
    {
        Debug.Log("glass mas=" + gameObject.GetComponent<Rigidbody2D>().mass);
    }

    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D colider)
    {
        if (colider.gameObject.tag == "windzone")
        {
            int force = colider.gameObject.GetComponent<WindZone>().force;
            // AddForce runs only on entry, so the zone gives one push; a force of 5 becomes
            // Vector2(5, 0).
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(force, 0));
        }
    }
    void OnTriggerExit2D(Collider2D colider)
    {
        if (colider.gameObject.tag == "windzone")
        {
            gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 0));
        }
    }
}
