/*
 * Runs the poison-throw state on the host stubs with and without authority, steps it until it
 * returns to main or 50 ticks pass, then checks the recorded shots.
 */
using AssassinMod.Modules;
using AssassinMod.SkillStates;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using RoR2.Projectile;
using UnityEngine;

[TestClass]
public class ThrowPoisonSpamTests
{
	[TestMethod]
	[DataRow(true)]
	[DataRow(false)]
	public void OnlyAuthorityThrowsFivePoisonShotsAndReturnsToMainAt06(bool authority)
	{
		var fired = ProjectileManager.instance.fired;
		// The manager list is static, so each data row clears it first.
		fired.Clear();
		var state = new ThrowPoisonSpam { attackSpeedStat = 2f };
		state.characterBody.damage = 12f;
		state.gameObject.hasAuthority = authority;
		state.OnEnter();
		for (int i = 0; i < 50 && !state.outer.inMainState; i++)
		{
			state.aim = new Ray { direction = new Vector3 { y = state.fixedAge + 0.02f } };
			state.FixedUpdate();
		}
		state.OnExit();
		Assert.IsFalse(state.modelAnimator["attacking"]);
		Assert.AreEqual(authority, state.outer.inMainState);
		// Without authority the loop runs all 50 ticks of 0.02, so the age reaches 1.0.
		Assert.AreEqual(authority ? 0.6 : 1.0, state.fixedAge, 0.021);
		Assert.HasCount(authority ? 5 : 0, fired);
		for (int i = 0; i < fired.Count; i++)
		{
			Assert.AreEqual(0.11 + 0.1 * i, fired[i].rotation.direction.y, 0.0101);
			// A body damage of 12 must give 30, which is 2.5 times per shot.
			Assert.AreEqual(30f, fired[i].damage);
			Assert.AreEqual(64f, fired[i].speedOverride);
			Assert.AreSame(Projectiles.poison, fired[i].projectilePrefab);
		}
	}
}
