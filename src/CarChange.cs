using UnityEngine;

/// <summary>
/// Vehicle selection screen. selectScreen is true while this object is active; the light buttons
/// and the cabin camera switch hide while it is.
/// </summary>
public class CarChange : MonoBehaviour {

    public static bool selectScreen;

    void OnEnable () {
        selectScreen = true;
    }

    void OnDisable () {
        selectScreen = false;
    }
}
