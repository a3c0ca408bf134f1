/*
 * Enums naming ammo counting units and kinds of collectible pickup.
 */
using UnityEngine;

public enum Ammo{
	Magazines,
	Bullets
}


public enum PickupType{
	Health,
	Rockets,
	Magazines,
	SniperMagazines,
	Shells,
	Projectiles,
	StickGrenades
}
