/*
 * A pooled barrage projectile. The spawner sets its flags and calls Active. Update then moves it
 * left, applies the swing and the lifetime, and keeps a HUD warning while it is beyond the right
 * edge of the screen. Hitting a character through the TriggerObject checks recycles it. Recycle
 * resets every flag, restores the renderers, and marks the item's entry in
 * GameLayer.mBarrageItemPool as free.
 */
using UnityEngine;

namespace ObviVia
{
	// 比赛中的弹幕: 从玩家前方飞过来, 撞到的玩家被打倒(和被撒盐一样); 撒盐的弹幕带着撒盐玩家的uid;
	// 带红包的弹幕可以点开(GameLayer); 还在屏幕右边外面时在HUD上提示弹幕飞来的方向
	public class BarrageItem : TriggerObject
	{
		public float				_speed = 6.0f;						// 飞行速度
		public float				_lifeTime = 8.0f;					// 飞多久后回收
		public float				_blindInterval = 0.2f;				// 闪烁的间隔
		public float				_swingHeight = 0.3f;				// 上下摆动的幅度
		public float				_swingCycle = 1.0f;					// 上下摆动的周期
		public GameObject			_objRedBonus;						// 红包

		protected int				_redBonusID = -1;
		protected bool				_isBonus;
		protected bool				_isBold;
		protected bool				_isBlind;
		protected bool				_isItalic;
		protected bool				_isMulti;
		protected bool				_isRapid;
		protected bool				_isStroke;
		protected bool				_isSwing;
		protected bool				_isWarningAlive;					// HUD上的方向提示还在
		protected GameObject		_warningTip;
		protected float				_currentLifeTime;
		protected float				_baseY;

		public int RedBonusID
		{
			get { return _redBonusID; }
			set { _redBonusID = value; }
		}

		public bool IsBonus
		{
			get { return _isBonus; }
			set { _isBonus = value; }
		}

		public bool IsBold
		{
			get { return _isBold; }
			set { _isBold = value; }
		}

		public bool IsBlind
		{
			get { return _isBlind; }
			set { _isBlind = value; }
		}

		public bool IsItalic
		{
			get { return _isItalic; }
			set { _isItalic = value; }
		}

		public bool IsMulti
		{
			get { return _isMulti; }
			set { _isMulti = value; }
		}

		public bool IsRapid
		{
			get { return _isRapid; }
			set { _isRapid = value; }
		}

		public bool IsStroke
		{
			get { return _isStroke; }
			set { _isStroke = value; }
		}

		public bool IsSwing
		{
			get { return _isSwing; }
			set { _isSwing = value; }
		}

		public bool IsWarningAlive
		{
			get { return _isWarningAlive; }
			set { _isWarningAlive = value; }
		}

		public BarrageItem():base()
		{
			// Hits are reported as salt, so a barrage knocks a runner down the same way salt does.
			_toItemType = ItemType.SALT;
		}

		public override void Active()
		{
			base.Active();
			// The lifetime and the swing baseline are taken at activation, so the spawner must
			// place the item before calling Active.
			_currentLifeTime = 0;
			_baseY = transform.position.y;
			if (_objRedBonus != null)
			{
				_objRedBonus.SetActive(_isBonus);
			}
			if (_isBlind)
			{
				// Blinking toggles the renderers every _blindInterval seconds until Recycle
				// cancels it.
				InvokeRepeating("BarrageBlink", _blindInterval, _blindInterval);
			}
		}

		public virtual void Update()
		{
			_currentLifeTime += Time.deltaTime;
			if (_currentLifeTime >= _lifeTime)
			{
				Recycle();
				return;
			}

			// Translate with no space argument moves the item along its own axes. Rapid doubles
			// the speed, so the default 6 becomes 12 units a second.
			transform.Translate((_isRapid ? _speed * 2 : _speed) * Vector3.left * Time.deltaTime);
			if (_isSwing && _swingCycle > 0)
			{
				Vector3 position = transform.position;
				// y = base + height · sin(2πt / cycle). With height 0.3 and cycle 1, t = 0.25
				// gives base + 0.3 and t = 0.75 gives base − 0.3. The cycle check above avoids
				// dividing by zero.
				position.y = _baseY + _swingHeight * Mathf.Sin(2 * Mathf.PI * _currentLifeTime / _swingCycle);
				transform.position = position;
			}

			UpdateWarningTip();
		}

		// 弹幕还在屏幕右边外面时, HUD上提示它飞来的方向
		protected void UpdateWarningTip()
		{
			if (Global.g_GameLayer().CameraFollow == null)
			{
				return;
			}

			Vector3 screenPos = Global.g_GameLayer().CameraFollow.Cam.WorldToScreenPoint(transform.position);
			// While the item is still right of the screen, the existing tip is handed back for
			// reuse if one is alive; otherwise the HUD is given null.
			if (screenPos.x > Screen.width)
			{
				_warningTip = Global.g_HUDLayer().ShowBarrageWarning(this, _isWarningAlive ? _warningTip : null, screenPos);
				_isWarningAlive = true;
			}
			else
			{
				DestroyWarningTip();
			}
		}

		protected void DestroyWarningTip()
		{
			// Destroys only a tip that this item holds; both fields are cleared either way.
			if (_isWarningAlive && _warningTip != null)
			{
				Destroy(_warningTip);
			}
			_warningTip = null;
			_isWarningAlive = false;
		}

		// 闪烁
		protected void BarrageBlink()
		{
			foreach (Renderer render in GetComponentsInChildren<Renderer>())
			{
				// Each call flips visibility, so the renderers are visible half of the time.
				render.enabled = !render.enabled;
			}
		}

		// 点开红包
		public void BonusOpen()
		{
			if (_objRedBonus != null)
			{
				_objRedBonus.SetActive(false);
			}
		}

		public override void OnTriggerEnter2D(Collider2D collision)
		{
			if (!checkColliderTrigger(collision))
			{
				return;
			}

			BaseCharacter character = GetCounterCharacter(collision);
			// The item is recycled only when HitCharacter reports a hit; otherwise it flies on.
			if (character != null && HitCharacter(character))
			{
				Recycle();
			}
		}

		// 回到弹幕资源池, 下次使用时重新设置内容和效果
		public override void Recycle()
		{
			CancelInvoke("BarrageBlink");
			// Blinking may have left renderers disabled. All of them are re-enabled, including
			// those on inactive children.
			foreach (Renderer render in GetComponentsInChildren<Renderer>(true))
			{
				render.enabled = true;
			}
			DestroyWarningTip();

			// Clearing the uid and every effect flag means a reused item starts plain until the
			// spawner sets it up again.
			_itemUID = null;
			_redBonusID = -1;
			_isBonus = false;
			_isBold = false;
			_isBlind = false;
			_isItalic = false;
			_isMulti = false;
			_isRapid = false;
			_isStroke = false;
			_isSwing = false;

			gameObject.SetActive(false);
			GameLayer gameLayer = Global.g_GameLayer();
			// false marks the pooled object as free for reuse. An object not in the pool is only
			// deactivated.
			if (gameLayer.mBarrageItemPool.ContainsKey(gameObject))
			{
				gameLayer.mBarrageItemPool[gameObject] = false;
			}
		}
	}
}
