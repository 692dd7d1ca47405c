using UnityEngine;

/// <summary>
/// The truck's controller. CanControls, headLightsOn and Speed are static, so the pause, both light
/// buttons and the delivery check read and set the same values.
/// </summary>
public class CarControllerV2 : MonoBehaviour {

    public float MAX_SPEED = 20;
    public GameObject HEADLIGHTS;
    public static bool CanControls;
    public static bool headLightsOn;
    public static float Speed;

    void Start () {
        // Statics survive scene loads: a pause left on at exit must not lock the next level.
        CanControls = true;
        Speed = 0;
    }

    void Update () {
        if (CanControls) {
            Speed = Input.GetAxis("Vertical") * MAX_SPEED;
        } else {
            Speed = 0;
        }
        transform.Translate(0, 0, Speed * Time.deltaTime);
        HEADLIGHTS.SetActive(headLightsOn);
    }
}
