/*
 * Start finds the BaseCharacter on this object and takes graphicDogName from its player
 * controller, which must be a WukongPlayerController. It then loads sound names for that name.
 */
using UnityEngine;

namespace ObviVia
{
	public class GraphicDogSoundController : CharacterSoundController
	{
		public override void Start ()
		{
			_baseCharacter = transform.GetComponent<BaseCharacter> ();
			
			string skillName = ((_baseCharacter.PlayerCtl) as WukongPlayerController).graphicDogName;
			ValueMap skillProp = Global.g_DataManager ().GetSoundNameByCharacter (skillName);
			
		     SetupSoundName(skillProp);
		}
	}
}
