using UnityEngine;

//Component to make an object orbit around the origin
public class orbitScript : MonoBehaviour
{
    float speed;
    void Start()
    {
        speed = -24;
    }
    void Update()
    {
        // Speed is degrees per second around the vertical axis through the origin.
        this.transform.RotateAround(Vector3.zero, Vector3.up, speed * Time.deltaTime);
    }
    public void ChangeSpeed(int newSpeed)
    {
        speed = newSpeed;
    }
}
