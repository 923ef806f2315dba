/*
 * Shows CH_Enabled and hides CH_Disabled while a sphere cast from spawnpoint along its forward
 * axis, with Shoot.thickness as radius and the static Range as length, hits a collider with one of
 * the listed target tags. A hit on any other tag swaps them back, and Start begins with the
 * disabled look.
 */
using UnityEngine;

[System.Serializable]
public class CrossHairBehave : MonoBehaviour
{
	public GameObject CH_Enabled;
	
	
	public GameObject CH_Disabled;
		
			
	public static int Range;
	
	public GameObject spawnpoint;
	
	public RaycastHit hit; 
	
	
	
void Start ()
{
	
	CH_Enabled.active = false;
        
        CH_Disabled.active = true;
	
}
	
	// Update is called once per frame
	void Update ()
	{ 
		
		if (Range == 4)
		{
		CH_Enabled.active = false;
        
        CH_Disabled.active = true;
		
		
		
		}
		
		
		
		
		
		 // A frame with no hit at all leaves both objects as they were, apart from the Range == 4
		 // reset above.
		 if (Physics.SphereCast(spawnpoint.transform.position, Shoot.thickness, spawnpoint.transform.forward, out hit, Range))
			    {
			        
			        
			        
			          
			         
					if (hit.collider.tag == "Stomach" || 
					hit.collider.tag == "Head" || 
					hit.collider.tag == "Torso" ||
					hit.collider.tag == "Leg" ||
					hit.collider.tag == "Arm_L" ||
					hit.collider.tag == "Arm_R" ||
					hit.collider.tag == "Barrel" ||
					hit.collider.tag == "Boss"
					)
					{
			    
			        CH_Enabled.active = true;
			        
			        CH_Disabled.active = false;
					}
					else
					{
					CH_Enabled.active = false;
        		  
        			CH_Disabled.active = true;
					}
					}
		
	}
}
