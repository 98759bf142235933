/*
 * Spawns a yellow spirit on a random edge of a 24 by 24 square at a height of 2 to 7. It then
 * drifts across at five units per second with a small circular wobble and wraps to the opposite
 * edge when it leaves.
 */
using UnityEngine;

public class YellowLightSpirit : MonoBehaviour {

    LightSpirit lightSpirit;

    Vector3 movement;
    float speed;
    float baseY;



    // Use this for initialization
    void Start () {
        lightSpirit = gameObject.GetComponent<LightSpirit>();
        lightSpirit.Init(LightColor.Yellow);

        speed = 5.0f;

        // Both components are zero or more, so the spirit heads toward positive x and z.
        movement = new Vector3(Random.value, 0, Random.value);
        movement = movement.normalized;

        // Random.value can reach 1, giving 4, which falls to the default case along with 3.
        int side = Mathf.FloorToInt(Random.value * 4);
        baseY = (Random.value * 5)+2;

        switch (side) {
            case 0:
                transform.position = new Vector3(12, baseY, Random.value*24-12);
                break;
            case 1:
                transform.position = new Vector3(-12, baseY, Random.value*24-12);
                break;
            case 2:
                transform.position = new Vector3(Random.value*24-12, baseY, 12);
                break;
            case 3:
            default:
                transform.position = new Vector3(Random.value*24-12, baseY, -12);
                break;
        }

    }
    
    // Update is called once per frame
    void Update () {
        Vector3 position = transform.position + (movement*Time.deltaTime*speed);

        // Adds an offset of at most 0.1 on each axis every frame, cycling with Time.time.
        position.x += Mathf.Cos(Time.time*8)/10;
        position.z += Mathf.Sin(Time.time*8)/10;

        // Example: an x of -12.3 becomes 12, on the opposite edge.
        if(position.x < -12) position.x = 12;
        if(position.x > 12) position.x = -12;
        if(position.z < -12) position.z = 12;
        if(position.z > 12) position.z = -12;

        transform.position = position;
    }

    
}
