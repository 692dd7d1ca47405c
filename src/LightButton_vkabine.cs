/*
 * Toggles the headlights through the shared CarControllerV2.headLightsOn when this object is
 * tapped, casting the ray from cam and playing no sound. Every 15th frame it hides its renderer
 * during CarChange.selectScreen.
 */
using UnityEngine;

using CnControls;

public class LightButton_vkabine : MonoBehaviour {		
	
	public Camera cam;
	public AudioClip Click;
	bool LIGHT_Control;
	RaycastHit hit;
	void Start () {		
		LIGHT_Control = false;
		// Each light button clears the shared flag in Start, so the lights begin off.
		CarControllerV2.headLightsOn = false;
		
	}
	
	
	void Update() {		
		
		// turn on/off light
		if (Input.GetMouseButtonUp(0)) 
		{  
			// cam must be assigned, because it is used here without a null check.
			Ray ray = cam.ScreenPointToRay(Input.mousePosition); 
			if (Physics.Raycast(ray, out hit))
			{
				if (hit.collider.gameObject == gameObject) 
				{			
				// It toggles the shared state, so one tap works after LightButton was used.
				LIGHT_Control = !CarControllerV2.headLightsOn;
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
