#:project src/AssassinMod.csproj
// Does the host's part: enters the skill, steps it until it is back in the main state, leaves it.
using AssassinMod.SkillStates;
using RoR2.Projectile;
using UnityEngine;

var state = new ThrowPoisonSpam();
state.characterBody.damage = 12f;
state.OnEnter();
while (!state.outer.inMainState)
{
	state.aim = new Ray { direction = new Vector3 { z = 1f, y = state.fixedAge } };
	state.FixedUpdate();
}
state.OnExit();
foreach (var shot in ProjectileManager.instance.fired)
{
	var d = shot.rotation.direction;
	Console.WriteLine($"damage {shot.damage}, direction ({d.x}, {d.y:0.00}, {d.z})");
}
