using UnityEngine;

/// <summary>
/// Area 5 buttons. LEVEL_NAME picks the rule in Start and the scene index in Update.
/// </summary>
public class select_level4_LOAD4 : MonoBehaviour
{

	public AudioClip Engine_sound;

		
	private RaycastHit hit;
	
	public int AREA_NAME;
	public int LEVEL_NAME;
	
	public Sprite unlock_texture;
	public Sprite lock_texture;
	public GameObject SPRITES;
	public GameObject unlock2_icon;
	public GameObject unlock3_icon;
	public GameObject unlock4_icon;
	public GameObject unlock5_icon;
	public GameObject unlock6_icon;
	public GUISkin main;
	int LOADING;
	float Timer;
	void OnGUI() {
		if(LOADING==1){
			GUI.skin = main;
			GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty,"Box");	
		}
    }
	void Start()
	{

		// Level 25 is always open, with no key or coin check.
		if(LEVEL_NAME==25){
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
		}
		if(LEVEL_NAME==26){
		
			
			// At least 15000 coins unlock it. The greater-than means 14999 stays locked.
			if(PlayerPrefs.GetInt("Money")>14999){
			unlock2_icon.SetActive(false);
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			// Saving 0 makes the unlock permanent; coins are not spent. The return skips the key
			// checks.
			PlayerPrefs.SetInt("AREA5_LEVEL2",0);
			return;
			}
			// A key that was never saved reads 0, which shows the level unlocked.
			if(PlayerPrefs.GetInt("AREA5_LEVEL2")==1){
			unlock2_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
			SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL2")==0){
			unlock2_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		
		}
		if(LEVEL_NAME==27){
			// The area 5 prices run 15000, 17000, 19000, 21000 and 23000 coins.
			if(PlayerPrefs.GetInt("Money")>16999){
				unlock3_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA5_LEVEL3",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL3")==1){
				unlock3_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL3")==0){
				unlock3_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==28){
			if(PlayerPrefs.GetInt("Money")>18999){
				unlock4_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA5_LEVEL4",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL4")==1){
				unlock4_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL4")==0){
				unlock4_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==29){
			
			if(PlayerPrefs.GetInt("Money")>20999){
				unlock5_icon.SetActive(false);							
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA5_LEVEL5",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL5")==1){
				unlock5_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL5")==0){
				unlock5_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==30){
			if(PlayerPrefs.GetInt("Money")>22999){
				unlock6_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA5_LEVEL6",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL6")==1){
				// Keys holding other values leave the sprite from the scene.
				unlock6_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			
			}
			if(PlayerPrefs.GetInt("AREA5_LEVEL6")==0){
				unlock6_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
	}
	
	void Update(){
		// After a tap the loading box shows for 1.2 s while the engine sound plays, then the level
		// loads by its build index, so LEVEL_NAME must match the build order.
		if(LOADING==1){
			Timer+=Time.deltaTime;
			if(Timer>1.2f) Application.LoadLevel(LEVEL_NAME);
		}
		// The sprite doubles as the lock state, so only unlocked buttons react to a released
		// click.
		if(Input.GetMouseButtonUp(0)&&SPRITES.GetComponent<SpriteRenderer>().sprite==unlock_texture){			//When player click in the sprite, we do this!
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);			
		// The hit must land on this object's own collider.
		if (Physics.Raycast (ray,out hit)){
			if(hit.collider.gameObject==this.gameObject){
				AudioSource.PlayClipAtPoint(Engine_sound, new Vector3(0, 1, -10));
				LOADING=1;
				}
			}
		}
	}
}
