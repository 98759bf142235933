/*
 * Makes a white spirit fade in and out at a random spot. Every two to four seconds it switches
 * between fading in and fading out, and it can be hit only while fully opaque, because its
 * collider is off whenever visibility is below 1.
 */
using UnityEngine;

public class WhiteLightSpirit : MonoBehaviour {

    protected float shiftTime;
    protected float visible;
    protected bool shiftWay;
    protected Color basecolor;

    LightSpirit lightSpirit;

    // Use this for initialization
    void Start () {
        lightSpirit = gameObject.GetComponent<LightSpirit>();
        lightSpirit.Init(LightColor.White);

        transform.Rotate(new Vector3(0,(Random.value*360),0));

        visible = 0.0f;
        shiftWay = false;
        basecolor = Utils.lightColorsColors[LightColor.White];
        resetShiftTime();

        transform.Rotate(new Vector3(0,(Random.value*360),0));
        // Spawns with x and z between -9 and 9 and y between 2 and 7.
        transform.position = new Vector3((Random.value*18)-9, (Random.value*5)+2, (Random.value*18)-9);
    }
    
    // Update is called once per frame
    void Update () {
        shiftTime -= Time.deltaTime;
        if(shiftTime <= 0) {
            shiftWay = !shiftWay;
            resetShiftTime();
        }

        // Visibility moves by deltaTime and is clamped to 0..1, so a full fade takes one second.
        if(shiftWay == false && visible > 0) visible = Mathf.Max(0,visible-Time.deltaTime);
        if(shiftWay == true && visible < 1) visible = Mathf.Min(1,visible+Time.deltaTime);

        if(visible < 1) {
            collider.enabled = false;
            renderer.material.color = new Color(basecolor.r,basecolor.g,basecolor.b,visible);
        } else {
            collider.enabled = true;
            renderer.material.color = basecolor;
        }
        
    }

    protected void resetShiftTime() {
        shiftTime = (Random.value*2)+2;
    }

    
}
