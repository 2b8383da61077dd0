/*
 * Moves a frog released by a boss each frame. It heads toward negative x, climbs when a
 * ground-layer collider is just ahead, and falls when there is nothing under it. Active resets the
 * lifetime counter, and Update recycles the frog once the counter reaches FrogLifeTime. The speeds
 * and the lifetime are set from outside through the properties.
 */
using UnityEngine;

namespace ObviVia
{
	// BOSS蛇后放出的青蛙: 出现在玩家前面, 沿着地面往玩家冲过来, 碰到墙往上爬, 脚下没有地面就往下掉, 过了存在时间回收
	public class BossFrogItem : FrogItem
	{
		public LayerMask			_whatIsGround;						// 地面和墙
		public float				_collisionGroundRadius = 0.2f;		// 检测地面和墙的半径

		protected float				_backSpeed;							// 往玩家冲的速度
		protected float				_wallUpSpeed;						// 爬墙的速度
		protected float				_fallDownSpeed;						// 下落的速度
		protected float				_frogLifeTime;						// 存在时间
		protected float				_currentLifeTime;

		public float BackSpeed
		{
			get { return _backSpeed; }
			set { _backSpeed = value; }
		}

		public float WallUpSpeed
		{
			get { return _wallUpSpeed; }
			set { _wallUpSpeed = value; }
		}

		public float FallDownSpeed
		{
			get { return _fallDownSpeed; }
			set { _fallDownSpeed = value; }
		}

		public float FrogLifeTime
		{
			get { return _frogLifeTime; }
			set { _frogLifeTime = value; }
		}

		public BossFrogItem():base()
		{
			_toSkillType = SkillType.FROGRUSH;
		}

		public override void Active()
		{
			base.Active();
			// Resetting here makes each activation count its lifetime from zero.
			_currentLifeTime = 0;
		}

		public virtual void Update()
		{
			_currentLifeTime += Time.deltaTime;
			if (_currentLifeTime >= _frogLifeTime)
			{
				Recycle();
				return;
			}

			Vector3 position = transform.position;
			// The probe sits two radii toward the direction of travel; a radius of 0.2 puts it 0.4
			// units ahead.
			Vector2 front = new Vector2(position.x - _collisionGroundRadius * 2, position.y);
			if (Physics2D.OverlapCircle(front, _collisionGroundRadius, _whatIsGround))
			{	// 前面是墙
				// While blocked the frog only climbs and does not move sideways that frame.
				position.y += _wallUpSpeed * Time.deltaTime;
			}
			else
			{
				position.x -= _backSpeed * Time.deltaTime;
				// The ground check uses the position after this frame's sideways step.
				if (!Physics2D.OverlapCircle(position, _collisionGroundRadius, _whatIsGround))
				{	// 脚下没有地面
					position.y -= _fallDownSpeed * Time.deltaTime;
				}
			}
			transform.position = position;
		}
	}
}
