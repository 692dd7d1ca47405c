using UnityEngine;

public class select_level3_LOAD1 : MonoBehaviour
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
	/// <summary>
	/// Same rules as the area 2 buttons, with area 3 keys and prices. The button's sprite decides
	/// whether Update will react to a click.
	/// </summary>
	void Start()
	{

		// The first level in area 3 is always open and has no price check.
		if(LEVEL_NAME==13){
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
		}
		if(LEVEL_NAME==14){
		
			
			// Strictly more than 1999 coins, so at least 2000, unlocks it. Money is only compared,
			// not spent.
			if(PlayerPrefs.GetInt("Money")>1999){
			unlock2_icon.SetActive(false);
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			// Writing 0 makes the unlock persist after coins fall. Returning here means the stored
			// key is not read again.
			PlayerPrefs.SetInt("AREA3_LEVEL2",0);
			return;
			}
			// A missing key reads as 0, which counts as unlocked in the next check.
			if(PlayerPrefs.GetInt("AREA3_LEVEL2")==1){
			unlock2_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
			SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL2")==0){
			unlock2_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
			SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		
		}
		if(LEVEL_NAME==15){
			// Area 3 prices climb per level: 2000, 4000, 6500, 8500 and 9500 coins.
			if(PlayerPrefs.GetInt("Money")>3999){
				unlock3_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA3_LEVEL3",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL3")==1){
				unlock3_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL3")==0){
				unlock3_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==16){
			if(PlayerPrefs.GetInt("Money")>6499){
				unlock4_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA3_LEVEL4",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL4")==1){
				unlock4_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL4")==0){
				unlock4_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==17){
			
			if(PlayerPrefs.GetInt("Money")>8499){
				unlock5_icon.SetActive(false);							
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA3_LEVEL5",0);
				return;
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL5")==1){
				unlock5_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
					
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL5")==0){
				unlock5_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
		if(LEVEL_NAME==18){
			if(PlayerPrefs.GetInt("Money")>9499){
				unlock6_icon.SetActive(false);
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
				PlayerPrefs.SetInt("AREA3_LEVEL6",0);
				return;
			}
			// Values other than 0 or 1 leave the sprite from the scene unchanged.
			if(PlayerPrefs.GetInt("AREA3_LEVEL6")==1){
				unlock6_icon.SetActive(true);							//Here we are putting the level access locked and request the player to select a level
				SPRITES.GetComponent<SpriteRenderer>().sprite=lock_texture;
			
			}
			if(PlayerPrefs.GetInt("AREA3_LEVEL6")==0){
				unlock6_icon.SetActive(false);							//Here we are putting a level access unlocked after have bought it
				SPRITES.GetComponent<SpriteRenderer>().sprite=unlock_texture;
			}
		}
	}
	
	void Update(){
		// After a tap the loading box shows for 1.2 s while the engine sound plays, then the level
		// loads. LEVEL_NAME is used as the build index, so it must match the build settings order.
		if(LOADING==1){
			Timer+=Time.deltaTime;
			if(Timer>1.2f) Application.LoadLevel(LEVEL_NAME);
		}
		// A click counts only on release, and only while this button shows unlock_texture.
		if(Input.GetMouseButtonUp(0)&&SPRITES.GetComponent<SpriteRenderer>().sprite==unlock_texture){			//When player click in the sprite, we do this!
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);			
		// The hit must be this object's own 3D collider.
		if (Physics.Raycast (ray,out hit)){
			if(hit.collider.gameObject==this.gameObject){
				AudioSource.PlayClipAtPoint(Engine_sound, new Vector3(0, 1, -10));
				LOADING=1;
				}
			}
		}
	}
}
