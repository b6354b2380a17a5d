/*
 * Holds the poison projectile prefab as one shared static game object.
 */
using UnityEngine;

namespace AssassinMod.Modules
{
	public static class Projectiles
	{
		public static GameObject poison = new GameObject();
	}
}
