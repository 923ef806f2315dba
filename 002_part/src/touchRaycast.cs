/*
 * For each touch that begins, casts a ray from the main camera through the touch point. A hit
 * within 10000 units loads scene index 1. Otherwise a sphere twice normal size is created at the
 * touch point.
 */
using UnityEngine;

public class touchRaycast : MonoBehaviour {

	// Update is called once per frame
	public void Update () {
	
	for( var i = 0; i < Input.touchCount; ++i )
	{ 
    
        if(Input.GetTouch(i).phase == TouchPhase.Began) 
		{
            RaycastHit hit = new RaycastHit();
            
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(i).position);
			
			
            
            if (Physics.Raycast(ray, out hit, 10000)) 
			{
                 Application.LoadLevel(1);
             }

			
			else {
		
		
			
			
			Vector2 touchPos = Input.GetTouch(i).position;
			
			// This uses the Camera on this object, not Camera.main, to place the point on that
			// camera's near clip plane. The depth is then forced to z = -2.
			Vector3 wp = camera.ScreenToWorldPoint(new Vector3(touchPos.x, touchPos.y, camera.nearClipPlane));
			
			wp.z = -2;
			GameObject sphere = GameObject.CreatePrimitive(PrimitiveType.Sphere);
			sphere.transform.position = wp;
			sphere.transform.localScale = new Vector3(2, 2, 2);
			sphere.AddComponent(typeof(SphereCollider));
			
			
			
			}
			
			}
		
		}
	
	}
}
