/*
 * Each frame sets the speed of two inspector-named clips and four shovel attack clips on the
 * current weapon to speed times modifier, so anim3speed 1.2 with modifier 2 gives 2.4. Every named
 * clip must exist on that weapon.
 */
using System;
using UnityEngine;

[Serializable]
public class SpeedAnimations : MonoBehaviour {

public float anim2modifier=1.0f;
public float anim2speed=1;
public float anim1modifier=1.0f;
public float anim1speed=1;
public float anim3modifier=1;
public float anim3speed=1;
public string anim1;
public string anim2;

public void Update () {
WeaponMan.curWeapon.animation[anim1].speed=anim1speed*anim1modifier;
WeaponMan.curWeapon.animation[anim2].speed=anim2speed*anim2modifier;
WeaponMan.curWeapon.animation["Weapon_Shovel_Attack1"].speed=anim3speed*anim3modifier;
WeaponMan.curWeapon.animation["Weapon_Shovel_Attack2"].speed=anim3speed*anim3modifier;
WeaponMan.curWeapon.animation["Weapon_Shovel_Attack3"].speed=anim3speed*anim3modifier;
WeaponMan.curWeapon.animation["Weapon_Shovel_Attack4"].speed=anim3speed*anim3modifier;
}
}
