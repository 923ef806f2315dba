/*
 * Turns the shop slot in GunSwipe.purchDisplayNo into static name, PlayerPrefs key and price
 * values each frame, which other display scripts read, and shows only that slot's GUI object.
 * Slots 1 to 5 are weapons priced by whether they are bought and by upgrade level; slots 6 and 7
 * are renewable items with fixed prices. A slot number outside 1 to 7 leaves the statics as they
 * were.
 */
using System;
using UnityEngine;

[Serializable]
public class DisplayPurch : MonoBehaviour
    {
	public GameObject[] weaponGUI ;	
	/// <summary>
	/// Static so DisplayPrice and DisplayNamePurch read it without a reference; it keeps its last
	/// value until a slot branch sets it.
	/// </summary>
	[NonSerialized]
	public static int price ;
	[NonSerialized]
	public static string weaponName ;
	[NonSerialized]
	public static string buyName ;
	[NonSerialized]
	public static string upgradeName ;
	public virtual void Update()
		{
		if(GunSwipe.purchDisplayNo==1)
			{
			weaponName = "Pistol" ;
			buyName = "PistolBought" ;
			upgradeName = "PistolUpgrade" ;
			// A bought weapon shows the price for its stored upgrade level, an unbought one its
			// purchase price: the pistol costs 99 unbought, and 9 when bought at upgrade 2.
			if(PlayerPrefs.GetInt("PistolBought")==1)
				{
				if(PlayerPrefs.GetInt("PistolUpgrade")==0) { price = 4 ; }
				if(PlayerPrefs.GetInt("PistolUpgrade")==2) { price = 9 ; }
				if(PlayerPrefs.GetInt("PistolUpgrade")==3) { price = 16 ; }
				if(PlayerPrefs.GetInt("PistolUpgrade")==4) { price = 24 ; }
				if(PlayerPrefs.GetInt("PistolUpgrade")==5) { price = 33 ; }
				} else { price = 99 ; }
			}
		if(GunSwipe.purchDisplayNo==2)
			{
			weaponName = "Shotgun" ;
			buyName = "ShotgunBought" ;
			upgradeName = "ShotgunUpgrade" ;
			if(PlayerPrefs.GetInt("ShotgunBought")==1)
				{
				if(PlayerPrefs.GetInt("ShotgunUpgrade")==0) { price = 6 ; }
				if(PlayerPrefs.GetInt("ShotgunUpgrade")==2) { price = 12 ; }
				if(PlayerPrefs.GetInt("ShotgunUpgrade")==3) { price = 17 ; }
				if(PlayerPrefs.GetInt("ShotgunUpgrade")==4) { price = 21 ; }
				if(PlayerPrefs.GetInt("ShotgunUpgrade")==5) { price = 33 ; }
				} else { price = 45 ; }
			}
		if(GunSwipe.purchDisplayNo==3)
			{
			weaponName = "Chainsaw" ;
			buyName = "ChainsawBought" ;
			upgradeName = "ChainsawUpgrade" ;
			if(PlayerPrefs.GetInt("ChainsawBought")==1)
				{
				if(PlayerPrefs.GetInt("ChainsawUpgrade")==0) { price = 19 ; }
				if(PlayerPrefs.GetInt("ChainsawUpgrade")==2) { price = 33 ; }
				if(PlayerPrefs.GetInt("ChainsawUpgrade")==3) { price = 46 ; }
				if(PlayerPrefs.GetInt("ChainsawUpgrade")==4) { price = 67 ; }
				if(PlayerPrefs.GetInt("ChainsawUpgrade")==5) { price = 80 ; }
				} else { price = 125 ; }
			}
		if(GunSwipe.purchDisplayNo==4)
			{
			weaponName = "SciBurst" ;
			// This slot stores its state under the Machinegun keys, not its display name.
			buyName = "MachinegunBought" ;
			upgradeName = "MachinegunUpgrade" ;
			if(PlayerPrefs.GetInt("MachinegunBought")==1)
				{
				if(PlayerPrefs.GetInt("MachinegunUpgrade")==0) { price = 67 ; }
				if(PlayerPrefs.GetInt("MachinegunUpgrade")==2) { price = 94 ; }
				if(PlayerPrefs.GetInt("MachinegunUpgrade")==3) { price = 115 ; }
				if(PlayerPrefs.GetInt("MachinegunUpgrade")==4) { price = 140 ; }
				if(PlayerPrefs.GetInt("MachinegunUpgrade")==5) { price = 188 ; }
				} else { price = 380 ; }

			}
		if(GunSwipe.purchDisplayNo==5)
			{
			weaponName = "Scorcher" ;
			buyName = "ScorcherBought" ;
			upgradeName = "ScorcherUpgrade" ;
			if(PlayerPrefs.GetInt("ScorcherBought")==1)
				{
				if(PlayerPrefs.GetInt("ScorcherUpgrade")==0) { price = 43 ; }
				if(PlayerPrefs.GetInt("ScorcherUpgrade")==2) { price = 85 ; }
				if(PlayerPrefs.GetInt("ScorcherUpgrade")==3) { price = 148 ; }
				if(PlayerPrefs.GetInt("ScorcherUpgrade")==4) { price = 189 ; }
				if(PlayerPrefs.GetInt("ScorcherUpgrade")==5) { price = 230 ; }
				} else { price = 435 ; }

			}
		// Renewable slots set no upgradeName, so it keeps the value from the last weapon slot
		// shown.
		if(GunSwipe.purchDisplayNo==6)
			{
			weaponName = "Grenade" ;
			buyName = "renewable" ;
			price = 3 ;
			}
		if(GunSwipe.purchDisplayNo==7)
			{
			weaponName = "Health Pack" ;
			buyName = "renewable" ;
			price = 9 ;
			}
		// All slot GUIs are hidden and the chosen one shown, so weaponGUI needs more entries than
		// the highest slot number, 8 for slot 7.
		for(var x = 0;x<weaponGUI.Length;x++) { weaponGUI[x].active = false ; }
		weaponGUI[GunSwipe.purchDisplayNo].active = true ; 
		}
	}
