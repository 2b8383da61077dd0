/*
 * A diamond pickup in three levels. A diamond with DropDiamondPl set is launched in Start with a
 * random velocity inside the X and Y ranges, so those values take effect only if they are set
 * before Start. On trigger, a running character other than the dropper adds one to the counter for
 * this diamond's level. The diamond is then deactivated and destroyed.
 */
using UnityEngine;

namespace ObviVia
{
	// 宝石(宝藏模式): 赛道上的宝石被玩家碰到就收集起来; 玩家被打掉的宝石会往外弹出去, 掉下宝石的玩家自己捡不回来
	public class Diamond : TriggerObject
	{
		public enum DiamondLevel
		{
			LITTLE = 1,		// Diamond_1
			NORMAL = 2,		// Diamond_2
			BIG = 3,		// Diamond_3
		}

		public DiamondLevel			_diamondLevel = DiamondLevel.LITTLE;

		///	掉下宝石的玩家
		private PlayerController _dropDiamondPl;
		public PlayerController DropDiamondPl
		{
			set{ _dropDiamondPl = value; }
			get{ return _dropDiamondPl; }
		}

		///	X方向最小速度
		private float _dropXMin;
		public float DropXMin
		{
			set{ _dropXMin = value; }
			get{ return _dropXMin; }
		}

		///	X方向最大速度
		private float _dropXMax;
		public float DropXMax
		{
			set{ _dropXMax = value; }
			get{ return _dropXMax; }
		}

		///	Y方向最小速度
		private float _dropYMin;
		public float DropYMin
		{
			set{ _dropYMin = value; }
			get{ return _dropYMin; }
		}

		///	Y方向最大速度
		private float _dropYMax;
		public float DropYMax
		{
			set{ _dropYMax = value; }
			get{ return _dropYMax; }
		}

		public override void Start()
		{
			base.Start();
			Rigidbody2D body = GetComponent<Rigidbody2D>();
			if (_dropDiamondPl != null && body != null)
			{	// 弹出去
				// Needs a Rigidbody2D. Random.Range with floats includes both ends, so X in 2..4
				// and Y in 5..8 gives a launch such as (3.1, 6.4).
				body.velocity = new Vector2(Random.Range(_dropXMin, _dropXMax), Random.Range(_dropYMin, _dropYMax));
			}
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// The dropper can never collect this diamond, even after it lands, while any other
			// running player can.
			if (character == null || character.RunOver || character.PlayerCtl == _dropDiamondPl)
			{
				return;
			}

			switch (_diamondLevel)
			{
			case DiamondLevel.LITTLE:
				character.PlayerCtl.DiamondLittleGather += 1;
				break;
			case DiamondLevel.NORMAL:
				character.PlayerCtl.DiamondNormalGather += 1;
				break;
			case DiamondLevel.BIG:
				character.PlayerCtl.DiamondBigGather += 1;
				break;
			}
			// Deactivated before Destroy so it cannot be collected again in the same frame.
			gameObject.SetActive(false);
			Destroy(gameObject);
		}
	}
}
