/*
 * Runs the cloud item as a timed series of waves. Active resets the timer, the wave count and the
 * cloud list. Update fires wave n once elapsed time reaches DailyTime + n * CdTime, and after the
 * last wave it waits one more interval before returning its clouds and itself. Each wave first
 * clears the previous clouds. It then takes a cloud from the game layer's shared pool for every
 * other player still running and places it at a random horizontal offset above that player.
 */
using UnityEngine;
using System.Collections.Generic;

namespace ObviVia
{
	// 乌云道具: 过一会儿在其他每个玩家头顶附近出现一朵乌云劈下来, 一共几波, 每波间隔一段时间;
	// 乌云正好在玩家头上时把玩家劈倒(本机的玩家和AI在这里判断, 其他玩家由他们自己的客户端判断)
	public class CloudController : TriggerObject
	{
		public string				_appearSound = "sfx_item_cloud";	// 乌云出现的音效
		public float				_hitRange = 1.0f;					// 乌云离玩家水平距离在这以内就能劈到

		protected PlayerController	_playerController;					// 使用乌云的玩家
		protected float				_offsetY;							// 乌云在玩家头顶上的高度
		protected float				_dailyTime;							// 第一波出现前的等待时间
		protected float				_cdTime;							// 每波的间隔
		protected float				_counts;							// 波数
		protected float				_randomRadius;						// 乌云离玩家水平距离的随机范围
		protected float				_currentTime;
		protected int				_currentWave;
		protected List<GameObject>	_clouds = new List<GameObject>();	// 当前这一波的乌云

		public PlayerController PlayerController
		{
			get { return _playerController; }
			set { _playerController = value; }
		}

		public float OffsetY
		{
			get { return _offsetY; }
			set { _offsetY = value; }
		}

		public float DailyTime
		{
			get { return _dailyTime; }
			set { _dailyTime = value; }
		}

		public float CdTime
		{
			get { return _cdTime; }
			set { _cdTime = value; }
		}

		public float Counts
		{
			get { return _counts; }
			set { _counts = value; }
		}

		public float RandomRadius
		{
			get { return _randomRadius; }
			set { _randomRadius = value; }
		}

		public CloudController():base()
		{
			_toItemType = ItemType.CLOUD;
		}

		public virtual void Awake()
		{
			Global.g_SoundManager().AddSFXAudioClip(SFXType.Item, _appearSound);
		}

		public override void Active()
		{
			base.Active();
			_currentTime = 0;
			_currentWave = 0;
			_clouds.Clear();
		}

		public virtual void Update()
		{
			_currentTime += Time.deltaTime;

			if (_currentWave < _counts)
			{
				// At most one wave fires per frame. With DailyTime 2, CdTime 1.5 and Counts 3,
				// waves fire at 2, 3.5 and 5 seconds, and cleanup happens at 6.5.
				if (_currentTime >= _dailyTime + _currentWave * _cdTime)
				{
					ProduceCloudWave();
					_currentWave++;
				}
			}
			else if (_currentTime >= _dailyTime + _currentWave * _cdTime)
			{	// 最后一波也结束了
				RecycleClouds();
				Recycle();
			}
		}

		// 在其他每个玩家头顶附近出现一朵乌云
		protected void ProduceCloudWave()
		{
			// Clears the previous wave first, so only one wave of clouds is visible at a time.
			RecycleClouds();

			GameLayer gameLayer = Global.g_GameLayer();
			foreach (PlayerController player in gameLayer.PlayerList.Values)
			{
				// Skips the item's user and any player whose run is over.
				if (player == _playerController || player.getCurrentCharacter().RunOver)
				{
					continue;
				}

				GameObject cloud = GetCloudFromPool(gameLayer);
				float offsetX = Random.Range(-_randomRadius, _randomRadius);
				cloud.transform.position = player.transform.position + new Vector3(offsetX, _offsetY, 0);
				cloud.SetActive(true);
				_clouds.Add(cloud);

				BaseCharacter character = player.getCurrentCharacter();
				// The hit is decided at spawn from the random horizontal offset alone. With
				// _hitRange 1 and RandomRadius 3, about a third of the clouds hit.
				if ((player.LocalPlayer || player.AIPlayer) && Mathf.Abs(offsetX) <= _hitRange)
				{
					HitCharacter(character);
				}
			}
		}

		protected GameObject GetCloudFromPool(GameLayer gameLayer)
		{
			// A pool entry is free only when its object is inactive and its flag is false.
			// Claiming sets the flag, which marks the cloud as taken even before it is activated.
			foreach (KeyValuePair<GameObject, bool> cloud in gameLayer.mCloudItemPool)
			{
				if (cloud.Key.activeSelf == false && cloud.Value == false)
				{
					gameLayer.mCloudItemPool[cloud.Key] = true;
					return cloud.Key;
				}
			}

			// When no cloud is free, the pool grows by one, and the new cloud is entered already
			// claimed.
			GameObject newCloud = Instantiate(Resources.Load("Prefabs/GameObject/GameItem/CloudItem") as GameObject) as GameObject;
			gameLayer.ResetItemPoolParent(newCloud);
			gameLayer.mCloudItemPool.Add(newCloud, true);
			return newCloud;
		}

		protected void RecycleClouds()
		{
			GameLayer gameLayer = Global.g_GameLayer();
			foreach (GameObject cloud in _clouds)
			{
				cloud.SetActive(false);
				// Clouds not found in the pool are only deactivated.
				if (gameLayer.mCloudItemPool.ContainsKey(cloud))
				{
					gameLayer.mCloudItemPool[cloud] = false;
				}
			}
			_clouds.Clear();
		}
	}
}
