using UnityEngine;

public class Z : MonoBehaviour
{
    public float speed;
    public float multiple=200;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // speed keeps falling by multiple degrees per second, so the object spins without
        // stopping; speed grows without limit.
        speed -= Time.deltaTime * multiple;
        transform.rotation = Quaternion.Euler(0,0,speed);
    }
}
