using UnityEngine;

public class Background : MonoBehaviour
{
    public float speed;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Spins around the z axis at speed degrees per second, independent of frame rate; a
        // negative speed turns it the other way.
        transform.Rotate(0, 0, Time.deltaTime * speed);
    }
}
