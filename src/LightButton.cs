/*
 * Toggles the car headlights when this object is tapped, keeping the state in the static
 * CarControllerV2.headLightsOn. Every 15th frame it hides its own renderer while
 * CarChange.selectScreen is set.
 */
using UnityEngine;

using CnControls;

public class LightButton : MonoBehaviour {		
	
	public Transform Cameras;
	public AudioClip Click;
	bool LIGHT_Control;
	RaycastHit hit;
	void Start () {		
		LIGHT_Control = false;
		CarControllerV2.headLightsOn = false;
		
	}
	
	
	void Update() {		
		
		// turn on/off light
		if (Input.GetMouseButtonUp(0) && Camera.main != null && enabled ) 
		{  
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition); 
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == gameObject) 
				{			
				// The new value is read from the shared flag, not from LIGHT_Control. If the
				// lights were switched on elsewhere, one tap here turns them off.
				LIGHT_Control = !CarControllerV2.headLightsOn;
	            AudioSource.PlayClipAtPoint (Click, Cameras.position);
				CarControllerV2.headLightsOn = LIGHT_Control;
				}
			}
		}
		
		
		
		if (Time.frameCount % 15 == 0) {
		              
				   if (CarChange.selectScreen)
				    {									     
					   GetComponent<Renderer>().enabled = false;
				    }	
				
		
				   if (!CarChange.selectScreen)
				    {	
				      GetComponent<Renderer>().enabled = true;
				    }						
				
	
						}
		
	}
}
