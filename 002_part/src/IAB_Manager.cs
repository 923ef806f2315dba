using UnityEngine;

public class IAB_Manager : MonoBehaviour {
	
	// Use this for initialization
	void Start ()
	{
		// Billing starts with this object and stops when it is destroyed, so its lifetime bounds
		// the billing session.
		AndroidPurchases.Load();
	}
	
	
	
	void OnDestroy ()
	{
		AndroidPurchases.StopInAppBilling();
	}
}
