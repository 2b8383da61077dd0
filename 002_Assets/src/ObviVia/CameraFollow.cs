/*
 * Moves the camera each frame to the local player's position plus an offset, capped at
 * maxPositionY, and can add a delayed vertical shake. For a PinocchioCharacter it also adds a
 * gravity-free Rigidbody2D. During launch states Update may stop setting the position, and
 * FixedUpdate drives the camera by velocity instead. That velocity is either a fixed speed past
 * the height cap, the target's x velocity, or a catch-up speed after the launch. Update sets the
 * _needCatch, _overMaxPosition and _outScreen flags that FixedUpdate reads.
 */
using UnityEngine;

namespace ObviVia{
	//Camera B follows Character A around

	public class CameraFollow : MonoBehaviour
	{
		public Vector2 offset = new Vector2(0, 0);//The camera's offset relative to where the character is
		
		private GameObject target;//The character to follow

		/// <summary>
		/// Child object named AudioListener, placed by Start to cancel the camera offset.
		/// </summary>
		private GameObject audioListener;

		/// <summary>
		/// True when the target is above the top of the screen while the camera is held at the
		/// height cap.
		/// </summary>
		private bool _outScreen;

		private bool _overMaxPosition;

		public float maxPositionY = 50;

		private float _overMaxPositionSpeedX = 30;
		
		/// <summary>
		/// Set during a launch; cleared in Update once the camera x reaches the target's followed
		/// x.
		/// </summary>
		private bool _needCatch;

		private float _catchPinocchioSpeedX = 30;

		private Rigidbody2D _rigiBody;

		private float _currentDelayTime;
		
		/// <summary>
		/// The Vector3 position converts to Vector2, dropping z.
		/// </summary>
		public Vector2 GetAudioListenerPos()
		{
			return audioListener.transform.position;
		}

		private float _shakeTime = 2f;

		private bool _isshakeCamera;

		public bool IsshakeCamera{
			get{
				return _isshakeCamera;
			}
			set {
				_isshakeCamera=value;
			}
		}
		
		private float _fps = 20;

        private float _shakeDelta = 0.005f;

		private float _delayTime = 0.2f;
		
		private float frameTime;

        public float ShakeDelta { get { return _shakeDelta; } set { _shakeDelta = value; } }
	
		private Camera cam;

        void Start()
        {
            RestCameraFollow();
            cam = this.GetComponent<Camera>();
            audioListener = transform.FindChild("AudioListener").gameObject;
            // Negating the offset puts the listener at the target's x and y, and the negated z
            // puts it at world z 0, assuming the camera has no rotation or scale.
            audioListener.transform.localPosition = new Vector3(-offset.x, -offset.y, -transform.position.z);
            // Target comes from RestCameraFollow above; the two speeds come from the character and
            // replace the defaults of 30.
            if (target != null && target.GetComponent<PlayerController>().getCurrentCharacter() is PinocchioCharacter)
            {
                _rigiBody = gameObject.AddComponent<Rigidbody2D>();
                _rigiBody.gravityScale = 0;
                _overMaxPositionSpeedX = (target.GetComponent<PlayerController>().getCurrentCharacter() as PinocchioCharacter).GetCameraMaxYSpeed();
                _catchPinocchioSpeedX = (target.GetComponent<PlayerController>().getCurrentCharacter() as PinocchioCharacter).GetCameraFallSpeed();
            }
        }

        /// <summary>
        /// Does nothing while no local player exists, which leaves target null so Update and
        /// FixedUpdate skip their work.
        /// </summary>
        public void RestCameraFollow()
        {
            if (Global.g_GameLayer().GetLocalPlayer() == null)
            {
                return;
            }
            target = (Global.g_GameLayer().GetLocalPlayer()).gameObject;
            Global.g_GameLayer().CameraFollow = this;
        }

        void Update()
        {
            if (target == null)
            {
                return;
            }

            //实际上的xy
            float newX = target.transform.position.x + offset.x;
            float newY = target.transform.position.y + offset.y;

            // Example: target y 60 with a zero offset and the default cap of 50 gives camera y 50.
            if (newY > maxPositionY)
            {
                newY = maxPositionY;
            }

            //小车比较特殊
            if (target.GetComponent<PlayerController>().getCurrentCharacter() is PinocchioCharacter)
            {
                PinocchioSkillState skillState = (target.GetComponent<PlayerController>().getCurrentCharacter() as PinocchioCharacter).CurrentSkillState;
                if (skillState == PinocchioSkillState.SKILL_STATE_LAUNCH || skillState == PinocchioSkillState.SKILL_STATE_LAUNCH_DROP)
                {
                    _needCatch = true;
                    // Returning here leaves the transform in place; FixedUpdate moves it by
                    // velocity instead.
                    if (newY >= maxPositionY) //如果超过了最高位置，发射状态已经超过屏幕位置，那么止住，否则让小车傻乎乎飞出去
                    {
                        _overMaxPosition = true;
                        Vector3 playerPos = transform.GetComponent<Camera>().WorldToScreenPoint(target.transform.position);
                        if (playerPos.y > Screen.height)
                        {
                            _outScreen = true;
                        }
                        else
                        {
                            _outScreen = false;
                        }
                        return;
                    }
                    else //未超过，按正常来
                    {
                        _overMaxPosition = false;
                        _outScreen = false;
                        // During the drop only y is set here; x is moved by the Rigidbody2D
                        // matching the target's x velocity.
                        if (skillState == PinocchioSkillState.SKILL_STATE_LAUNCH_DROP)
                        {
                            transform.position = new Vector3(transform.position.x, newY, transform.position.z);
                            return;
                        }
                    }
                }
                else//第一段按照正常值追赶
                {
                    // Once the camera is at or past the target's x, normal following resumes;
                    // until then FixedUpdate moves it at the catch speed.
                    if (transform.position.x >= newX)//1 
                    {
                        _needCatch = false;
                    }
                    else if (_needCatch)//2
                    {
                        return;
                    }
                }
            }

            transform.position = new Vector3(newX, newY, transform.position.z);

            // The shake runs after positioning, so each jitter lasts only until the next frame
            // resets the position.
            if (_isshakeCamera)
            {
                _currentDelayTime += Time.deltaTime;
                // ShakeCamera resets this counter; the shake starts only after delayTime seconds.
                if (_currentDelayTime < _delayTime)
                {
                    return;
                }

                if (_shakeTime > 0)
                {
                    _shakeTime -= Time.deltaTime;
                    if (_shakeTime <= 0)
                    {
                        _isshakeCamera = false;
                    }
                    else
                    {
                        frameTime += Time.deltaTime;
                        // At the default 20 fps, a new random y offset is applied about every 0.05
                        // seconds.
                        if (frameTime > 1.0 / _fps)
                        {
                            frameTime = 0;

                            Vector3 cameraPos = transform.position;
                            cameraPos.y += Random.Range(-_shakeDelta, _shakeDelta);
                            transform.position = cameraPos;
                        }
                    }
                }
            }
        }

        void FixedUpdate()
        {
            if (target != null && target.GetComponent<PlayerController>().getCurrentCharacter() is PinocchioCharacter)
            {
                PinocchioSkillState skillState = (target.GetComponent<PlayerController>().getCurrentCharacter() as PinocchioCharacter).CurrentSkillState;
                if (skillState == PinocchioSkillState.SKILL_STATE_LAUNCH || skillState == PinocchioSkillState.SKILL_STATE_LAUNCH_DROP)
                {
                    if (skillState == PinocchioSkillState.SKILL_STATE_LAUNCH && _overMaxPosition && !_outScreen)
                    {
                        // Past the cap and still on screen, the camera moves right at its own
                        // fixed speed rather than with the target.
                        _rigiBody.velocity = new Vector2(_overMaxPositionSpeedX, 0);
                    }
                    else if ((skillState == PinocchioSkillState.SKILL_STATE_LAUNCH && _outScreen) || skillState == PinocchioSkillState.SKILL_STATE_LAUNCH_DROP)
                    {
                        _rigiBody.velocity = new Vector2(target.GetComponent<PlayerController>().getCurrentCharacter().Rigidbody.velocity.x
                            , 0);
                    }
                    else
                    {
                        _rigiBody.velocity = new Vector2(0, 0);
                    }

                }
                else if (_needCatch)
                {
                    // After a launch the camera chases at the catch speed until Update sees it has
                    // caught up.
                    _rigiBody.velocity = new Vector2(_catchPinocchioSpeedX, 0);
                }
                else
                {
                    // Zero velocity leaves positioning to Update alone.
                    _rigiBody.velocity = new Vector2(0, 0);
                }
            }
        }

        public void ResetCameraPosForPinocchio(Vector3 destinationPos)
        {
            // Keeps the camera's current x gap to the target, measured from the target's present
            // position. Example: target x 10, camera x 8 and destination x 100 put the camera at
            // 98.
            float distanceX = target.transform.position.x - transform.position.x;
            transform.position = new Vector3(destinationPos.x - distanceX, transform.position.y, transform.position.z);
        }

		public Camera Cam {
			get {
				return this.cam;
			}
			set {
				cam = value;
			}
		}
        /// <summary>
        /// Needs cam, which Start assigns. It resets the viewport to full screen and restarts the
        /// delay and shake timers; this is the only place _currentDelayTime is cleared. The shake
        /// ends when shakeTime runs out, which clears IsshakeCamera.
        /// </summary>
        public void ShakeCamera(float shakeTime, float shakeDelta, float delayTime)
        {
            cam.rect = new Rect(0, 0, 1, 1);
            _shakeTime = shakeTime;
            _shakeDelta = shakeDelta;
            _delayTime = delayTime;
            _currentDelayTime = 0;
            _isshakeCamera = true;
        }
	}
}
