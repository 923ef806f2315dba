/*
 * Starts Android in-app billing on start and stops it on destroy; every frame it checks six
 * diamond products and credits each one into the Diamonds total once.
 */
using UnityEngine;

[System.Serializable]
public class ApplyBuy : MonoBehaviour
{
	public void Start ()
	{
		AndroidPurchases.StartInAppBilling();
		AndroidPurchases.Load();
	}
	
	public void OnDestroy ()
	{
		AndroidPurchases.StopInAppBilling();
	}
	
	public void Update ()
	{
		// A pack is credited only while its first flag is 0, the default for a missing key;
		// setting it to 1 stops repeat credits on later frames.
		if (AndroidPurchases.HasPurchased("500diamonds") && PlayerPrefs.GetInt("500first") == 0)
		{
			PlayerPrefs.SetInt("Buy500", 1);
			// Example: a stored Diamonds of 200 becomes 700 for this pack.
			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 500);
			PlayerPrefs.SetInt("500first", 1);
		}
		
		if (AndroidPurchases.HasPurchased("1500diamonds") && PlayerPrefs.GetInt("1500first") == 0)
		{
			PlayerPrefs.SetInt("Buy1500", 1);
			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 1500);
			PlayerPrefs.SetInt("1500first", 1);
		}
		
		if (AndroidPurchases.HasPurchased("500diamonds2") && PlayerPrefs.GetInt("500first2") == 0)
		{
			// Buy500 and Buy1500 hold 1, 2 or 3, whichever matching pack was credited last in this
			// order.
			PlayerPrefs.SetInt("Buy500", 2);
			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 500);
			PlayerPrefs.SetInt("500first2", 1);
		}
		
		if (AndroidPurchases.HasPurchased("1500diamonds2") && PlayerPrefs.GetInt("1500first2") == 0)
		{
			PlayerPrefs.SetInt("Buy1500", 2);
			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 1500);
			PlayerPrefs.SetInt("1500first2", 1);
		}
		
		if (AndroidPurchases.HasPurchased("500diamonds3") && PlayerPrefs.GetInt("500first3") == 0)
		{
			PlayerPrefs.SetInt("Buy500", 3);
			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 500);
			PlayerPrefs.SetInt("500first3", 1);
		}
		
		if (AndroidPurchases.HasPurchased("1500diamonds3") && PlayerPrefs.GetInt("1500first3") == 0)
		{
			PlayerPrefs.SetInt("Buy1500", 3);
			PlayerPrefs.SetInt("Diamonds", PlayerPrefs.GetInt("Diamonds") + 1500);
			PlayerPrefs.SetInt("1500first3", 1);
		}
	}
}
