/*
 * Picks the scene prefab at load time. Awake takes the PVE flag and stage id from the managers,
 * keeping the serialized values in single-version mode, writes the flag back, and instantiates
 * either the PVE scene or the normal game scene.
 */
using UnityEngine;

namespace ObviVia
{
public class GameSceneLoad : MonoSingleton<GameSceneLoad>
{

    public bool _isPVEMode;
    public int _stageID;

    public override void Awake()
	{
		base.Awake();


		if (!Singleton<PlayerManager>.getInstance().singleVersion)
		{
		    _isPVEMode = Singleton<PlayerManager>.getInstance().IsPveMode;
		    _stageID = MonoSingleton<PVEManager>.getInstance().getCurrentStageID();
		}

	    if (_isPVEMode)
	    {
	        Singleton<PlayerManager>.getInstance().IsPveMode = true;
	        GameObject tScene = (GameObject) Instantiate(Resources.Load("Prefabs/GameScene/GameScenePVE"));
	    }
	    else
	    {
            Singleton<PlayerManager>.getInstance().IsPveMode = false;
	        GameObject tScene = (GameObject) Instantiate(Resources.Load("Prefabs/GameScene/GameScene"));
	    }
	}

    /// <summary>
    /// Keeps only the child with the given name. Destroy is deferred to the end of the frame, so
    /// indexing the children stays valid during the loop.
    /// </summary>
    public void LoadExtraItem(string extraitem)
    {
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform tTransform = transform.GetChild(i);
			if (tTransform.name == extraitem)
			{
				tTransform.gameObject.SetActive(true);
			}
			else
			{
				Destroy(tTransform.gameObject);
			}
		}
    }
}
}
