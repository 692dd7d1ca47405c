/*
 * Shows the saved "Money" total once at start on this object's GUIText and keeps it in
 * Player_Moneys.
 */
using UnityEngine;
using UnityEngine.UI;

public class moneys : MonoBehaviour {
    public GUIText money;
    public static int Player_Moneys;
	// Use this for initialization
	void Start () {
        Player_Moneys = PlayerPrefs.GetInt("Money");
        money = GetComponent<GUIText>();
        money.text = string.Empty + Player_Moneys;
	}
}
