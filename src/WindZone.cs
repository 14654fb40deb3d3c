/*
 * Gives each object tagged Obstacle a rightward push along x when it enters this 2D trigger, and
 * logs its entry and exit.
 */
using UnityEngine;

public class WindZone : MonoBehaviour
{
    /// <summary>
    /// A negative value pushes left.
    /// </summary>
    public int force = 100;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D colider)
    {
        // Only objects tagged Obstacle are handled, and each of them needs a Rigidbody2D for the
        // push to be applied.
        if (colider.gameObject.tag == "Obstacle")
        {
            UnityEngine.Debug.Log("enter name=" + colider.gameObject.name);
            colider.gameObject.GetComponent<Rigidbody2D>().AddForce(new
           Vector2(force, 0));
        }
    }
    private void OnTriggerExit2D(Collider2D colider)
    {
        if (colider.gameObject.tag == "Obstacle")
        {
            UnityEngine.Debug.Log("exit name=" + colider.gameObject.name);
            colider.gameObject.GetComponent<Rigidbody2D>().AddForce(new Vector2(0,
            0));
        }
    }
}
