/*
 * Fires a short burst of poison projectiles as a skill state, then returns to the main state.
 * OnEnter resets the shot count and schedule and sets the animator's attacking flag, which OnExit
 * clears. Each FixedUpdate compares fixedAge with the next scheduled time and calls Fire, which
 * advances the schedule and launches one projectile along the current aim ray.
 */
using RoR2;
using RoR2.Projectile;
using UnityEngine;
using EntityStates;
using AssassinMod.Modules;

namespace AssassinMod.SkillStates
{
    public class ThrowPoisonSpam : GenericProjectileBaseState
    {
        /// <summary>
        /// OnEnter copies this into duration unchanged, so attack speed alters only animation
        /// playback, not timing.
        /// </summary>
        public float baseDuration = 0.6f;

		public float recoil = 0f;

		private Ray aimRay;
		public float duration;
		public float fireTime;
		private Animator animator;
		private int shotsMax = 5;
		private int shotsFired;

		private float initialFireTime = 0.1f;

		private float nextFireTime;
		private float fireInterval = 0.1f;
		private bool awaitingNextFireTime = false;

		public override void OnEnter()
        {
			base.OnEnter();

			this.aimRay = base.GetAimRay();
			this.duration = this.baseDuration;
			this.fireTime = this.duration;
			base.characterBody.SetAimTimer(this.duration);
			this.animator = base.GetModelAnimator();

			this.animator.SetBool("attacking", true);

			base.GetModelAnimator().SetFloat("Attack.playbackRate", this.attackSpeedStat);
			bloom = 3f;
			minSpread = 2f;
			maxSpread = 10f;

			// With 0.1 s steps the five shots fall at 0.1, 0.2, 0.3, 0.4 and 0.5 s, all before the
			// 0.6 s exit.
			nextFireTime = initialFireTime;
			shotsFired = 0;
			awaitingNextFireTime = false;
		}

        public override void OnExit()
        {
			this.animator.SetBool("attacking", false);
			base.OnExit();
        }

		private void Fire()
        {
			// Each call advances the schedule by one interval, so a late tick catches up one shot
			// per tick.
			nextFireTime += fireInterval;
			awaitingNextFireTime = false;
			shotsFired += 1;

			Ray r = base.GetAimRay();
			// Only the side with authority spawns the projectile, so it appears once.
			if (Util.HasEffectiveAuthority(this.gameObject))
			{
				FireProjectileInfo fireProjectileInfo = new FireProjectileInfo
				{
					owner = base.gameObject,
					damage = characterBody.damage * 2.5f,
					force = 0f,
					position = r.origin,
					rotation = Util.QuaternionSafeLookRotation(r.direction),
					projectilePrefab = Projectiles.poison,
					speedOverride = 64,
				};
				ProjectileManager.instance.FireProjectile(fireProjectileInfo);
			}
		}

		public override void FixedUpdate()
        {
			base.FixedUpdate();

			if(shotsFired < shotsMax)
            {
				if(base.fixedAge >= nextFireTime && !awaitingNextFireTime)
                {
					awaitingNextFireTime = true;
					Fire();
				}
            }

			if (base.fixedAge >= this.duration && base.isAuthority)
			{
				this.outer.SetNextStateToMain();
				return;
			}
		}

		public override InterruptPriority GetMinimumInterruptPriority()
		{
			return InterruptPriority.PrioritySkill;
		}
	}
}
