/*
 * Animates a falling diamond in three timed phases. First it launches with a random velocity under
 * the body's gravity for DropTime, then it holds still for WaitTime. Last it flies at constant
 * velocity to DestinationPos over ReachTime and destroys itself. The drop bounds must be set
 * before Start reads them.
 */
using UnityEngine;
using System;

namespace ObviVia
{
	/// <summary>
	/// 漫画钻石摔落屏幕
	/// </summary>
	public class HUDDiamond : MonoBehaviour {
		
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
		
		///	下落时间
		private float _dropTime;
		public float DropTime
		{
			set{ _dropTime = value; }
			get{ return _dropTime; }
		}

		///	等待时间
		private float _waitTime;
		public float WaitTime
		{
			set{ _waitTime = value; }
			get{ return _waitTime; }
		}

		///	到达时间
		private float _reachTime;
		public float ReachTime
		{
			set{ _reachTime = value; }
			get{ return _reachTime; }
		}
		
		///	目的点
		private Vector3 _destinationPos;
		public Vector3 DestinationPos
		{
			set{ _destinationPos = value; }
			get{ return _destinationPos; }
		}

		private Rigidbody2D _rigidBody;
		
		/// <summary>
		/// Constant speeds for the final flight, computed once when the wait ends. For example,
		/// destination x 5, current x 1 and ReachTime 0.5 give 8 units per second.
		/// </summary>
		private float _reachSpeedX;

		private float _reachSpeedY;

		private bool _dropEnd = false;

		private bool _waitEnd = false;

		void Start()
		{
			_rigidBody = transform.GetComponent<Rigidbody2D>();
			_rigidBody.velocity = new Vector2(UnityEngine.Random.Range(_dropXMin, _dropXMax), UnityEngine.Random.Range(_dropYMin, _dropYMax));
		}

		void Update()
		{
			// DropTime keeps counting down after it expires, so gravity and velocity are zeroed
			// again on every frame from then on.
			_dropTime -= UnityEngine.Time.deltaTime;
			if(_dropTime <= 0.0f)
			{
				_rigidBody.gravityScale = 0.0f;
				_rigidBody.velocity = new Vector2(0.0f, 0.0f);
				_dropEnd = true;
			}

			if(_dropEnd && !_waitEnd)
			{
				_waitTime -= UnityEngine.Time.deltaTime;
				if(_waitTime <= 0.0f)
				{
					Vector3 screenPos = Global.g_HUDLayer().UiCamera.WorldToScreenPoint(this.transform.position);
					if(screenPos.x > UnityEngine.Screen.width)                                            //这里加了个判断是为了防止钻石快速移动出屏幕之外的问题
					{
						screenPos.x = UnityEngine.Screen.width;
					}
					else if(screenPos.x < 0.0f)
					{
						screenPos.x = 0.0f;
					}
					// The position is clamped horizontally in screen space and converted back
					// before the reach speeds are measured from it.
					this.transform.position = Global.g_HUDLayer().UiCamera.ScreenToWorldPoint(screenPos);

					_reachSpeedX = (_destinationPos.x - this.transform.position.x) / _reachTime;
                    _reachSpeedY = (_destinationPos.y - this.transform.position.y) / _reachTime;

					_waitEnd = true;
				}
			}

			if(_waitEnd)
			{
				_reachTime -= UnityEngine.Time.deltaTime;
				if(_reachTime <= 0.0f)
				{
					Destroy (this.gameObject);
				}
			}
			
		}

		void FixedUpdate()
		{
			if(_waitEnd)
			{
				// Reapplied every physics step, which overrides the zero velocity that Update
				// keeps setting, so the diamond follows the computed path.
				_rigidBody.velocity = new Vector2(_reachSpeedX, _reachSpeedY);
			}
		}
	}
}
