/*
 * Player controller that owns two extra dog forms beside the base forms and swaps the active
 * character object between them. InitPlayerController creates both dogs as inactive children of
 * the player, links them back to it and registers them before base setup. It then adds the
 * player's TransformSpeedUp to the forward speed of four transformed forms. Both change methods
 * follow one sequence: play the change sound on the outgoing form, take its state, hide it, carry
 * buffs over, then show the dog and hand it that state.
 */
using UnityEngine;

namespace ObviVia
{
	public class WukongPlayerController : PlayerController {

		private GameObject runtimeCharacterDog;
		private GameObject runtimeDog;
		public string characterDogName = "CharacterDogCharacter";
		public string graphicDogName = "GraphicDogCharacter";
		

		public GameObject RuntimeCharacterDog {
			get{
				return runtimeCharacterDog;
			}
			set{
				runtimeCharacterDog = value;
			}
		}

		public GameObject RuntimeDog {
			get{
				return runtimeDog;
			}
			set{
				runtimeDog = value;
			}
		}
		
		public override void InitPlayerController()
		{
			//instantiate dogs
			runtimeCharacterDog = Instantiate(Resources.Load("Prefabs/Character/" + characterDogName)) as GameObject;
			runtimeCharacterDog.transform.position = gameObject.transform.position;
			runtimeCharacterDog.transform.parent = gameObject.transform;
			runtimeCharacterDog.SetActive(false);

			runtimeDog = Instantiate(Resources.Load("Prefabs/Character/" + graphicDogName)) as GameObject;
			runtimeDog.transform.position = gameObject.transform.position;
			runtimeDog.transform.parent = gameObject.transform;
			runtimeDog.SetActive(false);

			runtimeCharacterDog.GetComponent<BaseCharacter>().PlayerCtl = this;
			runtimeDog.GetComponent<BaseCharacter>().PlayerCtl = this;

			runtimeCharacterDog.GetComponent<CharacterEffect>().SetupEffect();
			runtimeDog.GetComponent<CharacterEffect>().SetupEffect();

			//add character Dog into list, one part of character, one not
			_characterList.Add( runtimeDog.GetComponent<BaseCharacter>() );
			// Both dogs are in _characterList before base.InitPlayerController runs, so that call
			// already sees them.
			_characterList.Add( runtimeCharacterDog.GetComponent<BaseCharacter>() );

			//select character, no change so far
			base.InitPlayerController();

			// Reads TransformSpeedUp from _playerAttr, which SetupPlayerPropAndAttr fills, so that
			// must run first. Example: a forward speed of 8 with TransformSpeedUp 1.5 becomes 9.5;
			// each run of this method adds the bonus again.
			RuntimeRiceCooker.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"]
				= new Value(_playerAttr["TransformSpeedUp"].AsDouble() + RuntimeRiceCooker.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"].AsDouble());
			
			RuntimeGoldRiceCooker.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"] 
				= new Value(_playerAttr["TransformSpeedUp"].AsDouble() + RuntimeGoldRiceCooker.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"].AsDouble());

			runtimeCharacterDog.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"] 
				= new Value(_playerAttr["TransformSpeedUp"].AsDouble() + runtimeCharacterDog.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"].AsDouble());

			runtimeDog.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"] 
				= new Value(_playerAttr["TransformSpeedUp"].AsDouble() + runtimeDog.GetComponent<BaseCharacter>().CharacterAttr["ForwardMovementSpeed"].AsDouble());
		}
		
		public override void SetupPlayerPropAndAttr()
		{
			// Replaces the base setup rather than extending it: the sheet is looked up by this
			// object's name, and _playerAttr holds only GoldRate and TransformSpeedUp.
			ValueMap playerSheet = Singleton<DataManager>.getInstance().getPlayerProp (gameObject.name);
			if (playerSheet == null)
			{
				Debug.LogError("Player conf not found ! " + gameObject.name);
			}
			
			//prop
			_playerProp = new PlayerProp();
			_playerProp.power1Max = (float)playerSheet["PlayerProp"].AsValueMap()["Power1Max"].AsDouble();
			_playerProp.powerRecover = (float)playerSheet["PlayerProp"].AsValueMap()["PowerRecover"].AsDouble();
			
			//attr
			_playerAttr = new ValueMap();
			_playerAttr["GoldRate"] = playerSheet["PlayerAttr"].AsValueMap()["GoldRate"];
			_playerAttr["TransformSpeedUp"] = playerSheet["PlayerAttr"].AsValueMap()["TransformSpeedUp"];
		}
		
		public virtual void changeCharacterDog()
		{
			//sound implement
			if( currentObject.GetComponent<BaseCharacter>().SoundController != null )
			{
				currentObject.GetComponent<BaseCharacter>().SoundController.PlayChangeCharacterSoundEffect(ChangeType.CHANGE_TYPE_CHARACTER_DOG);
			}
			
			// ChangeOut is called while the old form is still active, and its returned state goes
			// to the dog's ChangeIn after the dog is activated.
			CharacterState state = currentObject.GetComponent<BaseCharacter>().ChangeOut();
			currentObject.SetActive(false);
			// Buffs move from the outgoing form to the dog before currentObject is reassigned,
			// since the old form is read through currentObject.
			ContinueBuff(currentObject.GetComponent<BaseCharacter>(), runtimeCharacterDog.GetComponent<BaseCharacter>() );
			currentObject = runtimeCharacterDog;
			currentObject.SetActive(true);
			currentObject.GetComponent<BaseCharacter>().ChangeIn(state,0f,-15f);
		}
		
		public virtual void changeDog()
		{
			//sound implement
			if( currentObject.GetComponent<BaseCharacter>().SoundController != null )
			{
				currentObject.GetComponent<BaseCharacter>().SoundController.PlayChangeCharacterSoundEffect(ChangeType.CHANGE_TYPE_GRAPHIC_DOG);
			}
			
			// Same sequence as changeCharacterDog, but targets the graphic dog and plays the
			// graphic-dog change sound.
			CharacterState state = currentObject.GetComponent<BaseCharacter>().ChangeOut();
			currentObject.SetActive(false);
			ContinueBuff(currentObject.GetComponent<BaseCharacter>(), runtimeDog.GetComponent<BaseCharacter>() );
			currentObject = runtimeDog;
			currentObject.SetActive(true);
			currentObject.GetComponent<BaseCharacter>().ChangeIn(state,0f,-15f);
		}
	}
}
