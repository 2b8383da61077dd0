/*
 * Keeps the role picked in the UI, defaulting to 1, and on BeginGame stores it in PlayerManager
 * before InitScene reads it.
 */
using UnityEngine;

namespace ObviVia
{
    public class InitUIManager : MonoSingleton<InitUIManager> {

	int _roleIndex = 1 ;

	public override void Awake()
	{
		base.Awake ();
	}

	public void RoleSelected(int index)
	{
		_roleIndex = index;
	}

	public void BeginGame()
	{
		Singleton<PlayerManager>.getInstance ().roleIndex = _roleIndex;
		InitScene.Instance.BeginGame ();
	}
}
}
