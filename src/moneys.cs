using UnityEngine;
using UnityEngine.UI;

public class moneys : MonoBehaviour {
    public GUIText money;
    public static int Player_Moneys;
	// Use this for initialization
	void Start () {
        // Shows the saved money once at start. A missing "Money" key reads as 0.
        int Player_Money = PlayerPrefs.GetInt("Money");
        Player_Moneys = Player_Money;
        money = GetComponent<GUIText>();
        money.guiText.text = string.Empty + Player_Moneys;
	}
}
