/*
 * Shows the money-award window after a level win and hides it when OK is tapped. Start reads the
 * saved "Money" total once. Each frame, Update shows the window only while proverkaGRUZ.MONEY_ADD
 * is 1 and SEASON_OPEN is 0, so the season window takes priority and also clears the award flag.
 */
using UnityEngine;
using UnityEngine.UI;

public class Money_ADDS : MonoBehaviour {
    RaycastHit hit;
    public GameObject ACTIVATE_WINDOW;
    public GameObject OK;

    public GUIText money_adds;
    public GUIText money_alls;
    int Player_Money;
    public static int Player_Moneys;
    // Use this for initialization
    void Start () {
        if(proverkaGRUZ.MONEY_ADD == 1)
        {
            ACTIVATE_WINDOW.SetActive(true);
        }
        Player_Money = PlayerPrefs.GetInt("Money");
        Player_Moneys = Player_Money;
    }

	void OnGUI () {
        // TOTAL shows the value read in Start, and the saved total is not read again here.
        money_alls.text = "TOTAL:" + Player_Money;
        money_adds.text = "+ " + proverkaGRUZ.MONEY_HOW;
    }
    
    void Update () {
        if(proverkaGRUZ.SEASON_OPEN == 0 & proverkaGRUZ.MONEY_ADD == 1)
        {
            ACTIVATE_WINDOW.SetActive(true);
        }else{
           ACTIVATE_WINDOW.SetActive(false);
        }
        if(proverkaGRUZ.SEASON_OPEN == 1)
        {
           proverkaGRUZ.MONEY_ADD = 0;
            ACTIVATE_WINDOW.SetActive(false);
        }
        if (Input.GetMouseButtonUp(0) & proverkaGRUZ.SEASON_OPEN == 0) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit)) {
                if (hit.collider.gameObject == OK) {
                    proverkaGRUZ.MONEY_ADD = 0;
                    ACTIVATE_WINDOW.SetActive(false);
                    return;
                }
            }
        }
    }
}
