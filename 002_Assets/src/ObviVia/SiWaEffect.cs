/*
 * Adds a fire particle effect to the shared character effects. SetupEffect creates it once and
 * leaves it stopped; PlayFireEffect and StopFireEffect toggle it and do nothing if it was never
 * created.
 */
using UnityEngine;

namespace ObviVia
{
	public class SiWaEffect : CharacterEffect
	{
		public EffectItem _effectFire;
		
		protected ParticleSystem _firePs;
		
		public override void SetupEffect ()
		{
			base.SetupEffect ();
			
			if (_effectFire._effect != null && _firePs == null) {

				GameObject effectInstance = GameObject.Instantiate (_effectFire._effect) as GameObject;

				// The effect is parented to the player controller rather than the character, and
				// placed at the character's position plus the configured offset.
				effectInstance.gameObject.transform.parent = _role.PlayerCtl.transform;
				effectInstance.transform.position = _role.gameObject.transform.position + _effectFire._offset;
				effectInstance.transform.rotation = Quaternion.Euler (effectInstance.transform.rotation.eulerAngles + _effectFire._rotate);
				effectInstance.gameObject.name = _effectFire._effect.name;
				
				_firePs = effectInstance.GetComponent<ParticleSystem> ();
				_firePs.Stop ();
			} else {
				_firePs = null;
			}
		}
		

		
		public virtual void PlayFireEffect()
		{
			if (_firePs == null) {
				return;	
			}
			
			_firePs.Play();
		}
		
		public virtual void StopFireEffect()
		{
			if (_firePs != null) {
				_firePs.Stop();	
			}
		}
	}
}
