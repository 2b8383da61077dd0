/*
 * On Awake, loads one prefab for each item kind listed in _extraItemTag, then places an instance
 * of the matching prefab under every child marker whose tag names that kind. Loading runs first
 * because the placement pass only reads the local prefab references that loading fills. Each
 * instance is parented to its marker and set to the marker's origin, so the markers laid out in
 * the scene decide where each item kind appears.
 */
using UnityEngine;

namespace ObviVia
{
	public class ExtraItemLoad : MonoBehaviour 
	{
		[System.Serializable]
		public enum ExtraItemTag
		{
			PICKUP = 0,
			COIN = 1,
			DIAMONDONE = 2,
			DIAMONDTWO = 3,
			DIAMONDTHREE = 4,
			SCORE = 5,
			CLOCK = 6,
		}

		/// <summary>
		/// Inspector-set list of item kinds to load; a kind listed twice is simply loaded again.
		/// </summary>
		public ExtraItemTag[] _extraItemTag;
		
		private void  Awake()
		{	
			//init all kind of prefabs
			GameObject pickup = null;
			GameObject coin = null;
			GameObject diamondone = null;
			GameObject diamondtwo = null;
			GameObject diamondthree = null;
			GameObject score = null;
			GameObject clock = null;

			for(int i = 0; i < _extraItemTag.Length; i++)
			{
				switch(_extraItemTag[i])
				{
				case ExtraItemTag.PICKUP:
					pickup = Resources.Load("Prefabs/GameObject/InteractiveObject/Pickup") as GameObject;
					break;
				case ExtraItemTag.COIN:
					coin = Resources.Load("Prefabs/GameObject/InteractiveObject/Coin") as GameObject;
					break;
				case ExtraItemTag.DIAMONDONE:
					diamondone = Resources.Load("Prefabs/GameObject/InteractiveObject/Diamond_1") as GameObject;
					break;
				case ExtraItemTag.DIAMONDTWO:
					diamondtwo = Resources.Load("Prefabs/GameObject/InteractiveObject/Diamond_2") as GameObject;
					break;
				case ExtraItemTag.DIAMONDTHREE:
					diamondthree = Resources.Load("Prefabs/GameObject/InteractiveObject/Diamond_3") as GameObject;
					break;
				case ExtraItemTag.CLOCK:
					clock = Resources.Load("Prefabs/GameObject/InteractiveObject/Clock") as GameObject;
					break;
				case ExtraItemTag.SCORE:
					score = Resources.Load("Prefabs/GameObject/InteractiveObject/Score") as GameObject;
					break;
				}
			}
			
			//walk through all posmarks, distribute all interactive items
			Transform[] posmarkTransforms = this.transform.GetComponentsInChildren<Transform>();
			// The transform array is a snapshot that includes this object's own transform;
			// instances parented below are added after it is taken, so they are not visited.
			GameObject runtimeObject = null;

			for(int i = 0; i < posmarkTransforms.Length; i++)
			{
				// Every marker tag used under this object needs its kind listed in _extraItemTag,
				// otherwise its prefab reference is still null when Instantiate is called.
				if(posmarkTransforms[i].tag == "pickuppos")
				{
					runtimeObject = GameObject.Instantiate(pickup) as GameObject;
				}
				else if(posmarkTransforms[i].tag == "coinpos")
				{
					runtimeObject = GameObject.Instantiate(coin) as GameObject;
				}
				else if(posmarkTransforms[i].tag == "diamondonepos")
				{
					runtimeObject = GameObject.Instantiate(diamondone) as GameObject;
				}
				else if(posmarkTransforms[i].tag == "diamondtwopos")
				{
					runtimeObject = GameObject.Instantiate(diamondtwo) as GameObject;
				}
				else if(posmarkTransforms[i].tag == "diamondthreepos")
				{
					runtimeObject = GameObject.Instantiate(diamondthree) as GameObject;
				}
				else if(posmarkTransforms[i].tag == "scorepos")
				{
					runtimeObject = GameObject.Instantiate(score) as GameObject;
				}
				else if(posmarkTransforms[i].tag == "clockpos")
				{
					runtimeObject = GameObject.Instantiate(clock) as GameObject;
				}

				//set position left
				if(runtimeObject != null)
				{
					runtimeObject.transform.parent = posmarkTransforms[i];
					runtimeObject.transform.localPosition = Vector3.zero;
				}
				// Cleared on each pass so a child with no recognized tag does not reuse the
				// previous instance.
				runtimeObject = null;
			}
		}

	}
}
