/*
 * Shows a window if proverkaGRUZ.SEASON_OPEN is 1 at start. A tap on OK clears that flag, the
 * pending money award and the Menu selection fields, then hides the window.
 */
using UnityEngine;
using UnityEngine.UI;

public class SEASON_OPEN : MonoBehaviour {
    RaycastHit hit;
    public GameObject ACTIVATE_WINDOW;
    public GameObject OK;

    int Player_Money;
    public static int Player_Moneys;
    // Use this for initialization
    void Start () {
        if(proverkaGRUZ.SEASON_OPEN == 1)
        {
            ACTIVATE_WINDOW.SetActive(true);
        }else{
            ACTIVATE_WINDOW.SetActive(false);
        }
   }
    
    void Update () {

        if (Input.GetMouseButtonUp(0)) {
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit)) {
                if (hit.collider.gameObject == OK) {
                    // With both SEASON_OPEN and MONEY_ADD at 0, Money_ADDS keeps its award window
                    // hidden, so neither window reopens after this one closes.
                    proverkaGRUZ.SEASON_OPEN = 0;
                    proverkaGRUZ.MONEY_ADD = 0;
                    Menu.AREA_SELECT = 0;
                    Menu.LEVELS_SELECT = 0;
                    Menu.OPTIONS_SELECT = 0;
                    ACTIVATE_WINDOW.SetActive(false);
                    return;
                }
            }
        }
    }
}
