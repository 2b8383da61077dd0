/*
 * Runs a boss-tapping interlude. Init builds entrance, idle and two hurt animation objects for
 * whichever of three boss controller types the PVE game layer reports, and reads barrage settings
 * from a mode config. After enabling, Update waits _beginTapInTime seconds of real time, plays the
 * entrance, and ignores input until BossTapInEnd is called. From then on each click or new touch
 * lowers the boss HP, switches to a random hurt animation, plays sounds and spawns pooled tap and
 * hit effects, while timed waves of pooled barrage text drift left. OnDisable returns every
 * barrage to the pool.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections.Generic;

namespace ObviVia
{
	/// <summary>
	/// 挑战boss，点击boss，出弹幕.
	/// </summary>
	public class ChallengeBoss : MonoBehaviour {

		private HUDLayer m_hudLayer;

		private Animator _bossIn;
		private Animator _bossAnimatorNormal;
		private Animator _bossAnimatorHurt1;
		private Animator _bossAnimatorHurt2;

		protected BarrageConfig _barrageConfig;
		/// <summary>
		/// Real seconds since the previous Update, taken from Time.realtimeSinceStartup, so timing
		/// and barrage motion ignore Time.timeScale.
		/// </summary>
		protected float _deltaTime;
		protected float _currentRealtimeSinceStartup;

		public Animator _bossInTapAppear;

		public Vector3 _kingScale = new Vector3(0.8f, 0.8f, 1.0f);
		public Vector3 _snakeScale = new Vector3(1.6f, 1.6f, 1.0f);
		public Vector3 _mrKongScale = new Vector3(2.0f, 2.0f, 1.0f);

		public Vector3 _bossPos = new Vector3(3.0f, 6.0f, 0.0f);

		/// <summary>
		/// Barrage objects taken from the game layer's pool while enabled; OnDisable recycles each
		/// one and clears the list.
		/// </summary>
		protected List<GameObject> _barrageList = new List<GameObject>();

		/// <summary>
		/// Real time accumulated toward _beginTapInTime before the entrance starts; OnEnable resets
		/// it to zero.
		/// </summary>
		protected float _currentBeginTapInTime;
		/// <summary>
		/// Gates tap handling in Update; BossTapInEnd sets it and OnDisable clears it.
		/// </summary>
		protected bool _bossTapInEnd = false;

		public float _beginTapInTime = 0.5f;

		public string _tapBossSound = "sfx_TapBoss";

		/// <summary>
		/// Half-ranges of the random offset around the idle boss where each hit effect appears, up
		/// to ±2 in X and ±1 in Y by default.
		/// </summary>
		public float _bossHitedEffectRandomPosX = 2.0f;
		public float _bossHitedEffectRandomPosY = 1.0f;

		public void Init()
		{
			m_hudLayer = GameObject.FindGameObjectWithTag("hudlayer").GetComponent<HUDLayer>();

			// The boss is chosen by the runtime class of the boss controller, and each branch
			// loads that boss's four prefabs with its own scale.
			PlayerController playerController = (Global.g_GameLayer() as GameLayerPVE).GetBossPlayerController();
			if(playerController is BossKingNewBlashPlayerController)
			{
				GameObject bossInPrefab = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossKingNewBlash_BossIn") as GameObject);
				// All four prefabs sit under this object's parent at _bossPos and overlap, and
				// they are shown by toggling their objects.
				bossInPrefab.transform.parent = this.transform.parent;
				bossInPrefab.transform.localScale = _kingScale;
				bossInPrefab.transform.localPosition = _bossPos;
				_bossIn = bossInPrefab.transform.GetComponent<Animator>();
				GameObject animatorPrefabNormal = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossKingNewBlash_TapNormal") as GameObject);
				animatorPrefabNormal.transform.parent = this.transform.parent;
				animatorPrefabNormal.transform.localScale = _kingScale;
				animatorPrefabNormal.transform.localPosition = _bossPos;
				_bossAnimatorNormal = animatorPrefabNormal.transform.GetComponent<Animator>();
				GameObject animatorPrefabHurt1 = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossKingNewBlash_TapHurt1") as GameObject);
				animatorPrefabHurt1.transform.parent = this.transform.parent;
				animatorPrefabHurt1.transform.localScale = _kingScale;
				animatorPrefabHurt1.transform.localPosition = _bossPos;
				_bossAnimatorHurt1 = animatorPrefabHurt1.transform.GetComponent<Animator>();
				GameObject animatorPrefabHurt2 = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossKingNewBlash_TapHurt2") as GameObject);
				animatorPrefabHurt2.transform.parent = this.transform.parent;
				animatorPrefabHurt2.transform.localScale = _kingScale;
				animatorPrefabHurt2.transform.localPosition = _bossPos;
				_bossAnimatorHurt2 = animatorPrefabHurt2.transform.GetComponent<Animator>();
			}
			else if(playerController is BossQueenSnakePlayerController)
			{
				GameObject bossInPrefab = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossQueenSnake_BossIn") as GameObject);
				bossInPrefab.transform.parent = this.transform.parent;
				bossInPrefab.transform.localScale = _snakeScale;
				bossInPrefab.transform.localPosition = _bossPos;
				_bossIn = bossInPrefab.transform.GetComponent<Animator>();
				GameObject animatorPrefabNormal = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossQueenSnake_TapNormal") as GameObject);
				animatorPrefabNormal.transform.parent = this.transform.parent;
				animatorPrefabNormal.transform.localScale = _snakeScale;
				animatorPrefabNormal.transform.localPosition = _bossPos;
				_bossAnimatorNormal = animatorPrefabNormal.transform.GetComponent<Animator>();
				GameObject animatorPrefabHurt1 = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossQueenSnake_TapHurt1") as GameObject);
				animatorPrefabHurt1.transform.parent = this.transform.parent;
				animatorPrefabHurt1.transform.localScale = _snakeScale;
				animatorPrefabHurt1.transform.localPosition = _bossPos;
				_bossAnimatorHurt1 = animatorPrefabHurt1.transform.GetComponent<Animator>();
				GameObject animatorPrefabHurt2 = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossQueenSnake_TapHurt2") as GameObject);
				animatorPrefabHurt2.transform.parent = this.transform.parent;
				animatorPrefabHurt2.transform.localScale = _snakeScale;
				animatorPrefabHurt2.transform.localPosition = _bossPos;
				_bossAnimatorHurt2 = animatorPrefabHurt2.transform.GetComponent<Animator>();
			}
			else if(playerController is BossMrKongPlayerController)
			{
				GameObject bossInPrefab = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossMrKong_BossIn") as GameObject);
				bossInPrefab.transform.parent = this.transform.parent;
				bossInPrefab.transform.localScale = _mrKongScale;
				bossInPrefab.transform.localPosition = _bossPos;
				_bossIn = bossInPrefab.transform.GetComponent<Animator>();
				GameObject animatorPrefabNormal = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossMrKong_TapNormal") as GameObject);
				animatorPrefabNormal.transform.parent = this.transform.parent;
				animatorPrefabNormal.transform.localScale = _mrKongScale;
				animatorPrefabNormal.transform.localPosition = _bossPos;
				_bossAnimatorNormal = animatorPrefabNormal.transform.GetComponent<Animator>();
				GameObject animatorPrefabHurt1 = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossMrKong_TapHurt1") as GameObject);
				animatorPrefabHurt1.transform.parent = this.transform.parent;
				animatorPrefabHurt1.transform.localScale = _mrKongScale;
				animatorPrefabHurt1.transform.localPosition = _bossPos;
				_bossAnimatorHurt1 = animatorPrefabHurt1.transform.GetComponent<Animator>();
				GameObject animatorPrefabHurt2 = Instantiate(Resources.Load("Prefabs/UI/PVEHUD/Anim_BossMrKong_TapHurt2") as GameObject);
				animatorPrefabHurt2.transform.parent = this.transform.parent;
				animatorPrefabHurt2.transform.localScale = _mrKongScale;
				animatorPrefabHurt2.transform.localPosition = _bossPos;
				_bossAnimatorHurt2 = animatorPrefabHurt2.transform.GetComponent<Animator>();
			}

			// All four start hidden; Update and BossTapInEnd activate them later.
			_bossIn.gameObject.SetActive(false);
			_bossAnimatorNormal.gameObject.SetActive(false);
			_bossAnimatorHurt1.gameObject.SetActive(false);
			_bossAnimatorHurt2.gameObject.SetActive(false);

			// Barrage settings come from the PVE mode config found at index 4 of the data
			// manager's mode names.
			ValueMap pveModeConfig = Global.g_DataManager().GetPVEModeConfig(Global.g_DataManager().GetPVEModeNameByIndex(4));

			_barrageConfig._barrageNum = pveModeConfig["BarrageNum"].AsInt();
			_barrageConfig._barrageWave = pveModeConfig["BarrageWave"].AsInt();
			_barrageConfig._barrageWaveInterval = (float)pveModeConfig["BarrageWaveInterval"].AsDouble();
			_barrageConfig._barrageGeneralOffsetX = (float)pveModeConfig["BarrageGeneralOffsetX"].AsDouble();
			_barrageConfig._barrageSpeedMin = (float)pveModeConfig["BarrageSpeedMin"].AsDouble();
			_barrageConfig._barrageSpeedMax = (float)pveModeConfig["BarrageSpeedMax"].AsDouble();
		
			SoundManager.getInstance().AddSFXAudioClip(SFXType.Scene, _tapBossSound);
		}

		void OnEnable()
		{
			// Stays null until Init has run, so an enable before Init only resets the timers.
			if(_bossAnimatorNormal != null)
			{
				_bossIn.gameObject.SetActive(false);
				_bossAnimatorNormal.gameObject.SetActive(false);
				_bossAnimatorHurt1.gameObject.SetActive(false);
				_bossAnimatorHurt2.gameObject.SetActive(false);
			}

			// Setting the wave clock to now makes the first wave wait a full _barrageWaveInterval
			// after enabling.
			_barrageConfig._currentBarrageWaveInterval = Time.realtimeSinceStartup;
			_barrageConfig._currentBarrageWave = 0;

			// Seeds the real-time clock so the first Update measures its delta from the enable,
			// not from an older frame.
			_currentRealtimeSinceStartup = Time.realtimeSinceStartup;
			_deltaTime = 0.0f;

			_currentBeginTapInTime = 0.0f;
		}

		void OnDisable()
		{
			// Clearing the flag makes the next enable replay the entrance delay before taps count
			// again.
			_bossTapInEnd = false;
			if(_bossAnimatorNormal != null)
			{
				_bossAnimatorNormal.gameObject.SetActive(false);
				_bossAnimatorHurt1.gameObject.SetActive(false);
				_bossAnimatorHurt2.gameObject.SetActive(false);
			}

			// Each barrage still held is handed back to the pool, then the list is emptied so the
			// next enable starts with none.
			foreach(GameObject barrageObject in _barrageList)
			{
				(Global.g_GameLayer() as GameLayerPVE).RecycleBarrage(barrageObject);
			}
			_barrageList.Clear();
		}

		public void BossTapInEnd()
		{
			// Swaps the entrance for the idle animation from its first frame and sets the local
			// player's BossTapIn flag; from here Update handles taps.
			_bossIn.gameObject.SetActive(false);
			_bossTapInEnd = true;
			_bossAnimatorNormal.gameObject.SetActive(true);
			_bossAnimatorNormal.Play("Tap", 0, 0.0f);
			Global.g_GameLayer().GetLocalPlayer().BossTapIn = true;
		}

		public void ResetTapBossAnimation()
		{
			_bossAnimatorNormal.gameObject.SetActive(true);
			_bossAnimatorNormal.Play("Tap", 0, 0.0f);
			_bossAnimatorHurt1.gameObject.SetActive(false);
			_bossAnimatorHurt2.gameObject.SetActive(false);
		}

		public void TapEffectEnd(GameObject tapEffect)
		{
			(Global.g_GameLayer() as GameLayerPVE).RecycleTapEffect(tapEffect);
		}

		public void BossHitedEffectEnd(GameObject hitedEffect)
		{
			(Global.g_GameLayer() as GameLayerPVE).RecycleBossHitedEffect(hitedEffect);
		}

		public void Update()
		{
			// For example, real-time readings of 10.00 and 10.02 give a delta of 0.02 s.
			_deltaTime = Time.realtimeSinceStartup - _currentRealtimeSinceStartup;
			_currentRealtimeSinceStartup = Time.realtimeSinceStartup;

			// Counting stops once the total passes _beginTapInTime, so with 0.5 s and 0.02 s
			// frames the entrance starts on about the 25th frame and is triggered once.
			if(!_bossTapInEnd && _currentBeginTapInTime <= _beginTapInTime)
			{
				_currentBeginTapInTime += _deltaTime;
				if(_currentBeginTapInTime >= _beginTapInTime)
				{
					_bossIn.gameObject.SetActive(true);
					_bossIn.Play("BossIn", 0, 0.0f);
				}
			}

			// Before BossTapInEnd, no input counts, and barrage waves and movement do not run
			// either.
			if(!_bossTapInEnd)
			{
				return;
			}

			// A mouse press, or a first touch that just began, counts as one hit per frame no
			// matter how many fingers are down.
			if (Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began))
			{
				(Global.g_GameLayer() as GameLayerPVE).GetBossPlayerController().ReduceBossHpForPVEMode();

				// Integer Random.Range excludes its upper bound, so ram is 0 or 1 with equal
				// chance and picks one of the two hurt animations.
				int ram = UnityEngine.Random.Range(0, 2);
				if(ram == 0)
				{
					_bossAnimatorNormal.gameObject.SetActive(false);
					_bossAnimatorHurt1.gameObject.SetActive(true);
					_bossAnimatorHurt1.Play("TapHurt1", 0, 0.0f);
					_bossAnimatorHurt2.gameObject.SetActive(false);
				}
				else if(ram == 1)
				{
					_bossAnimatorNormal.gameObject.SetActive(false);
					_bossAnimatorHurt1.gameObject.SetActive(false);
					_bossAnimatorHurt2.gameObject.SetActive(true);
					_bossAnimatorHurt2.Play("TapHurt2", 0, 0.0f);
				}

				(Global.g_GameLayer() as GameLayerPVE).GetBossPlayerController().getCurrentCharacter().SoundController.PlayTapBossSoundEffect();
				Singleton<SoundManager>.getInstance().PlaySceneSoundEffect(this.gameObject, _tapBossSound, false, false, null);

				GameObject tapEffectPrefab = null;
				// A tap effect is placed at every current touch; a mouse-only click has no
				// touches, so it gets the hit effect below but no tap effect.
				for(int i = 0; i < Input.touches.Length; ++i)
				{
					// Uses minus the main camera's z as the screen point's depth before converting
					// through the UI camera, and keeps only x and y of the result.
					Vector3 pos = m_hudLayer.UiCamera.ScreenToWorldPoint(new Vector3(Input.GetTouch(i).position.x, Input.GetTouch(i).position.y, 0) + new Vector3(0.0f, 0.0f, -Camera.main.transform.position.z));
					tapEffectPrefab = (Global.g_GameLayer() as GameLayerPVE).GetTapEffectFromPool();
					tapEffectPrefab.transform.position = new Vector3(pos.x, pos.y, 0.0f);
					tapEffectPrefab.GetComponent<Animator>().Play("BossHit_Hit", 0, 0.0f);
				}
				Vector2 position = new Vector2(_bossAnimatorNormal.transform.position.x + UnityEngine.Random.Range(-_bossHitedEffectRandomPosX, _bossHitedEffectRandomPosX), _bossAnimatorNormal.transform.position.y + UnityEngine.Random.Range(-_bossHitedEffectRandomPosY, _bossHitedEffectRandomPosY));
				tapEffectPrefab = (Global.g_GameLayer() as GameLayerPVE).GetBossHitedEffectFromPool();
				tapEffectPrefab.transform.position = new Vector3(position.x, position.y, 0.0f);
				tapEffectPrefab.GetComponent<Animator>().Play("BossHit", 0, 0.0f);
			}

			// A wave starts only while fewer than _barrageWave have run and more than
			// _barrageWaveInterval real seconds have passed since the last one. For example, 3
			// waves, 2 s and 5 items spawn 15 barrages over about 6 s.
			if (_barrageConfig._currentBarrageWave < _barrageConfig._barrageWave && (Time.realtimeSinceStartup - _barrageConfig._currentBarrageWaveInterval) > _barrageConfig._barrageWaveInterval)
			{
				_barrageConfig._currentBarrageWave++;
				_barrageConfig._currentBarrageWaveInterval = Time.realtimeSinceStartup;
				for (int i=0; i < _barrageConfig._barrageNum; i++) {
					ShowChallengeBossBarrage();
				}
			}

			// Speed is redrawn every frame between _barrageSpeedMin and _barrageSpeedMax and
			// scaled by the real delta; barrages stay in the list until OnDisable.
			foreach(GameObject text in _barrageList)
			{
				text.transform.Translate(UnityEngine.Random.Range(_barrageConfig._barrageSpeedMin, _barrageConfig._barrageSpeedMax) * Vector3.left * _deltaTime);
			}
		}

		public void ShowChallengeBossBarrage()
		{	
			GameObject barragePrefab = (Global.g_GameLayer() as GameLayerPVE).GetBarrageItemFromBarragePool();
			
			// Start X lies between the right screen edge and _barrageGeneralOffsetX pixels beyond
			// it, so text enters from the right off screen; Y is anywhere on the screen's height.
			float startPositionX = UnityEngine.Random.Range(UnityEngine.Screen.width, (UnityEngine.Screen.width + _barrageConfig._barrageGeneralOffsetX));
			float startPositionY = UnityEngine.Random.Range(0.0f, (float)UnityEngine.Screen.height);
			Vector3 pos = Global.g_HUDLayer().UiCamera.ScreenToWorldPoint(new Vector3(startPositionX, startPositionY, 0));
			barragePrefab.transform.position = new Vector3(pos.x, pos.y, 0);
			barragePrefab.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			barragePrefab.SetActive(true);
			_barrageList.Add(barragePrefab);
			
 			ValueMap barrageCfg = Global.g_DataManager().GetRandomSaltBarrage();
 			barragePrefab.GetComponent<UnityEngine.UI.Text>().text = Global.g_DataManager().GetChineseString(barrageCfg["Barrage"].AsString());
 			barragePrefab.GetComponent<UnityEngine.UI.Text>().color = Global.g_DataManager().GetBarrageFontColor(6);
			// The integer range gets FontSizeMax + 1 so FontSizeMax itself can be drawn, and the
			// looked-up size is added to a base of 20.
			barragePrefab.GetComponent<UnityEngine.UI.Text>().fontSize = 20 + Global.g_DataManager().GetBarrageFontSize(UnityEngine.Random.Range(barrageCfg["FontSizeMin"].AsInt(), barrageCfg["FontSizeMax"].AsInt() + 1));
		}
	}
}
