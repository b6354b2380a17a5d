// Plain stand-in for the game host and its engine, which are not rebuilt here.
using System.Collections.Generic;
using RoR2;
using UnityEngine;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
	}

	public struct Ray
	{
		public Vector3 origin, direction;
	}

	public struct Quaternion
	{
		/// <summary>
		/// Holds the forward vector itself, unlike Unity's Quaternion, which stores x, y, z and w
		/// rotation components.
		/// </summary>
		public Vector3 direction;
	}

	public class GameObject
	{
		public bool hasAuthority = true;
	}

	public class Animator : Dictionary<string, bool>
	{
		public void SetBool(string name, bool value) => this[name] = value;
		/// <summary>
		/// SetFloat ignores both arguments in this stub, unlike Unity, where the animator stores
		/// the float parameter.
		/// </summary>
		public void SetFloat(string name, float value) { }
	}
}

namespace RoR2
{
	public class CharacterBody
	{
		public float damage;
		public void SetAimTimer(float duration) { }
	}

	public static class Util
	{
		public static bool HasEffectiveAuthority(GameObject gameObject) => gameObject.hasAuthority;
		public static Quaternion QuaternionSafeLookRotation(Vector3 forward) => new Quaternion { direction = forward };
	}
}

namespace RoR2.Projectile
{
	public struct FireProjectileInfo
	{
		public GameObject owner, projectilePrefab;
		public float damage, force, speedOverride;
		public Vector3 position;
		public Quaternion rotation;
	}

	public class ProjectileManager
	{
		public static ProjectileManager instance = new ProjectileManager();
		public List<FireProjectileInfo> fired = new List<FireProjectileInfo>();
		public void FireProjectile(FireProjectileInfo fireProjectileInfo) => fired.Add(fireProjectileInfo);
	}
}

namespace EntityStates
{
	public enum InterruptPriority { Any, PrioritySkill }

	public class EntityStateMachine
	{
		public bool inMainState;
		public void SetNextStateToMain() => inMainState = true;
	}

	public class GenericProjectileBaseState
	{
		public EntityStateMachine outer = new EntityStateMachine();
		public CharacterBody characterBody = new CharacterBody();
		public GameObject gameObject = new GameObject();
		public bool isAuthority => Util.HasEffectiveAuthority(gameObject);
		public float fixedAge, attackSpeedStat = 1f, bloom, minSpread, maxSpread;
		public Ray aim;
		public Animator modelAnimator = new Animator();
		public Ray GetAimRay() => aim;
		public Animator GetModelAnimator() => modelAnimator;
		public virtual void OnEnter() { }
		public virtual void OnExit() { }
		public virtual void FixedUpdate() => fixedAge += 0.02f;
		public virtual InterruptPriority GetMinimumInterruptPriority() => InterruptPriority.Any;
	}
}
