/*
 * Start finds the BaseCharacter on this object and takes characterDogName from its player
 * controller, which must be a WukongPlayerController. It then loads that name's sound set and
 * passes it to SetupSoundName.
 */
using UnityEngine;

namespace ObviVia
{
	public class CharacterDogSoundController : CharacterSoundController
	{
		public override void Start ()
		{
			_baseCharacter = transform.GetComponent<BaseCharacter> ();
			
			string skilledClassName = ((_baseCharacter.PlayerCtl) as WukongPlayerController).characterDogName;
			ValueMap skillProp = Global.g_DataManager ().GetSoundNameByCharacter (skilledClassName);
			
		    SetupSoundName (skillProp);
		}
	}
}
