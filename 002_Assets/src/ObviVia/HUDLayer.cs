/*
 * Builds and drives the in-game HUD as a single scene-wide component. InitHUDLayer must run once
 * after the local player exists: it caches the player, builds the character's skill and item
 * buttons, finds child objects by name, and in non-tutorial PVE games also creates the progress
 * bar, stage target, tutorial, boss or distance panel, clock and result banners. After the game
 * layer reports BeginGame, Update refreshes those PVE widgets each frame and switches between the
 * jump, crush and fast-play buttons based on the character's state. Other game code calls the
 * public Show, Hide and Update methods to drive warnings, the dialog box, the hourglass, results
 * and the exit flow.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
	/// <summary>
	/// Most cached references below are only filled by the Init methods, so any Show or Update call
	/// that uses them needs InitHUDLayer to have run first.
	/// </summary>
	public class HUDLayer : MonoSingleton<HUDLayer>
	{
		public GameObject ExitButton;

		//获取到角色 道具,技能对应的UI实例化出来，放到该位置
		public GameObject _jumpObject;
		public GameObject _skillPos;
		public GameObject _tutorialmask;
		GameObject _characterSkillUIObject;
		BaseCharacterSkillButton _skillButton;
		BaseCharacterItemButton _itemButton;
		BaseCharacterItemButton _itemButtonForLiuWa;

		#region get and has
		public GameObject CharacterSkillUIObject 
		{
			get { return _characterSkillUIObject; }
			set { _characterSkillUIObject = value; }
		}
		public BaseCharacterSkillButton SkillButton {
			get { return _skillButton; }
			set { _skillButton = value; }
		}
		public BaseCharacterItemButton ItemButton {
			get { return _itemButton; }
			set { _itemButton = value; }
		}
		public BaseCharacterItemButton ItemButtonForLiuWa {
			get { return _itemButtonForLiuWa; }
			set { _itemButtonForLiuWa = value; }
		}
		#endregion

		//获取到前面当前角色后，初始化当前角色的 道具,技能UI
		void InitSkillItemButton()
		{
			// The prefab name comes from the player's skillUIName, so InitSkillItemButton depends
			// on ResetController having set _playerController first.
			_characterSkillUIObject = Instantiate(Resources.Load("Prefabs/UI/SkillUI/" + _playerController.skillUIName)) as GameObject;
			_characterSkillUIObject.transform.parent = gameObject.transform;
			
			// The spawned UI copies the placeholder's scale and local position, and it takes the
			// placeholder's sibling index so it is drawn at the same depth among the HUD children.
			_characterSkillUIObject.transform.localScale = _skillPos.transform.localScale;
			_characterSkillUIObject.transform.localPosition = _skillPos.transform.localPosition;
			_characterSkillUIObject.transform.SetSiblingIndex (transform.FindChild ("SkillPos").transform.GetSiblingIndex ());

			// The branch picks which buttons exist for this character's UI. The LiuWa layout has
			// two item buttons and does not assign _skillButton. NaTaNew has only a skill button.
			// Every other layout has one skill and one item button. A null _itemButton later stops
			// InitItemVfx, UpdateItemState and ClearItem from doing anything.
			if (_playerController.skillUIName == "LiuWaSkillUI") {
				
				_itemButton = _characterSkillUIObject.transform.FindChild ("Item").GetComponent<BaseCharacterItemButton> ();
				_itemButtonForLiuWa = _characterSkillUIObject.transform.FindChild ("Item2").GetComponent<BaseCharacterItemButton> ();

			} else if (_playerController.skillUIName == "MrKongSkillUI") {
				_skillButton = _characterSkillUIObject.transform.FindChild ("Skill").GetComponent<BaseCharacterSkillButton> ();
				_itemButton = _characterSkillUIObject.transform.FindChild ("Item").GetComponent<BaseCharacterItemButton> ();
				(_playerController.getCurrentCharacter().skillController as MrKongSkillController).InitJoyStack();
				_itemButtonForLiuWa = null;
			} else if (_playerController.skillUIName == "NaTaNewSkillUI") {
				_skillButton = _characterSkillUIObject.transform.FindChild ("Skill").GetComponent<BaseCharacterSkillButton> ();
				_itemButton = null;
				_itemButtonForLiuWa = null;
			} else {
				_skillButton = _characterSkillUIObject.transform.FindChild ("Skill").GetComponent<BaseCharacterSkillButton> ();
				_itemButton = _characterSkillUIObject.transform.FindChild ("Item").GetComponent<BaseCharacterItemButton> ();
				_itemButtonForLiuWa = null;
			}
		}

		
		public Text _clickCountNum;
		/// <summary>
		/// This is a countdown of remaining dialog-box presses. DialogBoxPress displays it and then
		/// decrements it.
		/// </summary>
		int _clickCount;
		public int ClickCount {
			get { return _clickCount; }
			set { _clickCount = value; }
		}

		public GameObject _handleAnimation;
		public GameObject _dialogBox;
		public string _warningSound = "sfx_warning";
		
		public void PlayHandleAnimation()
		{
			_handleAnimation.SetActive(true);
			// The warning sound is played on the handle object and is stopped in
			// SetHandleAnimationEnd. That stop only works for a clip registered in Awake under
			// _warningSound.
			Global.g_SoundManager().PlayItemSoundEffect(_handleAnimation, _warningSound, true);
		}
		
		public void SetHandleAnimationEnd()
		{
			Global.g_SoundManager().StopSoundEffect(_handleAnimation, _warningSound); 
			_handleAnimation.SetActive(false);
			// Ending the handle animation goes straight into the dialog box, which uses up one
			// click count right away through DialogBoxPress.
			ShowDialogBoxItem();
		}
		
		public void ShowDialogBoxItem()
		{
			_dialogBox.SetActive(true);
			_dialogBox.transform.parent.SetAsLastSibling();    // 当鼠标在扇子上上下左右拖动的时候 的提示界面
			DialogBoxPress();
		}
		
		public void DialogBoxPress()
		{
			// The display is updated before the decrement, so the box hides when the count passes
			// below zero. With ClickCount 2, three calls show 2, 1 and 0, and the third call hides
			// the box.
			_clickCountNum.text = _clickCount.ToString();
			_clickCount--;
			if(_clickCount <= -1)
			{
				HideDialogBox();
			}
		}
		
		public void HideDialogBox()
		{
			_dialogBox.SetActive(false);
		}		

		public void ShowBusinessCard(float time)
		{
			_businessCard.ShowBusinessCard(time);
		}

		public BusinessCard _businessCard;

		GameObject _dragonCutscenes;
		void InitDragon()
		{
			_dragonCutscenes = gameObject.transform.FindChild("DragonCutscenes").gameObject;
		}
		
		public void ShowDragon()
		{
            // Turning the object off first when it is already active makes the SetActive(true)
            // below re-enable it, so its enable logic runs again and the cutscene restarts.
            if (_dragonCutscenes.activeSelf)
            {
                _dragonCutscenes.SetActive(false);
            }
			_dragonCutscenes.SetActive(true);
		}
		
		public void HideDragon()
		{
			// Reset is called on the skeleton animation before the cutscene object is deactivated.
			_dragonCutscenes.GetComponent<SkeletonAnimation>().Reset();
			_dragonCutscenes.SetActive(false);
		}

		Camera _uiCamera;
		public Camera UiCamera {
			get { return _uiCamera; }
			set { _uiCamera = value; }
		}
		GameObject _barrageWarningTip;
		/// <summary>
		/// Both lookups must finish before ShowBarrageWarning or ResetHourglassPos run, because
		/// those methods convert screen points through _uiCamera.
		/// </summary>
		void InitUICamera()
		{
			_uiCamera = transform.FindChild ("UICamera").GetComponent<Camera>();
			_barrageWarningTip = transform.FindChild("BarrageWarningTip").gameObject;
		}
		

		//弹幕来的方向指示
		public GameObject ShowBarrageWarning (BarrageItem barrageItem, GameObject warning, Vector3 screenPos)
		{
			// The screen y is clamped into the range 0 to Screen.height, so an off-screen source
			// still shows a tip on the nearest edge. The clamped value then decides the pivot
			// below.
			if(screenPos.y >= Screen.height)
			{
				screenPos.y = Screen.height;
			}
			else if(screenPos.y <= 0)
			{
				screenPos.y = 0;
			}

            Vector3 worldPsition = _uiCamera.ScreenToWorldPoint(screenPos);
            // Only the vertical position follows the source. The x position is pinned to the
            // BarrageWarningTip placeholder, and z is flattened to 0.
            worldPsition.x = _barrageWarningTip.transform.position.x;
            worldPsition.z = 0;
            if (warning == null)
            {
                GameObject drain = GameObject.Instantiate((GameObject)Resources.Load("Prefabs/VFX/UI/UI_HUD_Tip")) as GameObject;
                drain.transform.parent = transform;
                drain.transform.position = worldPsition;
                drain.transform.localScale = _barrageWarningTip.transform.localScale;
                // The exact equality checks match the clamped edges. A tip at the top edge pivots
                // at its top-right corner (1,1), one at the bottom pivots at its bottom-right
                // corner (1,0), and any other tip pivots at its right middle, so the tip stays on
                // screen.
                if (screenPos.y == Screen.height)
                {
                    (drain.transform as RectTransform).pivot = new Vector2(1, 1);
                }
                else if (screenPos.y == 0)
                {
                    (drain.transform as RectTransform).pivot = new Vector2(1, 0);
                }
                else
                {
                    (drain.transform as RectTransform).pivot = new Vector2(1, 0.5f);
                }

                drain.GetComponent<BarrageWarningTips>().BarrageItem = barrageItem;

                return drain;
            }
			else
			{
				// An existing tip is only moved. Its pivot and BarrageItem stay as they were set
				// when it was created.
				warning.transform.position = worldPsition;
				return warning;
			}

		}
		
		//下出界的Box通知
		public Animator _circleNotice;
		public tk2dTextMesh _circleNum;
		
		public void ShowCircleNotice(int circleNum)
		{
			_circleNum.text = circleNum.ToString();
			// Both triggers are set in the same call, so the Animator handles the notice and its
			// end through its own transitions.
			_circleNotice.SetTrigger("CircleNotice");
			_circleNotice.SetTrigger("NoticeEnd");
		}

		//Jump .....

		GameObject _jumpButtonObject;
		Button _jumpButton;

		Image _crushButton;
		Image _fastPlayButton;

		Animator _crushAnimator;
		Animator _fastPlayAnimator;

		void InitJump()
		{
			_jumpButtonObject = transform.FindChild("JumpButton").gameObject;
			_jumpButton = _jumpButtonObject.GetComponent<Button>();

			_crushButton = transform.FindChild("CrushButton").GetComponent<Image>();
			_fastPlayButton = transform.FindChild("FastPlayButton").GetComponent<Image>();
			_crushButton.gameObject.SetActive(false);
			_fastPlayButton.gameObject.SetActive(false);
			
			_crushAnimator = _crushButton.transform.GetComponent<Animator>();
			_fastPlayAnimator = _fastPlayButton.transform.GetComponent<Animator>();
			
			// Both buttons start hidden, and their animators are forced to the first frame of the
			// unpressed state, so a later show does not resume an old press animation.
			_crushAnimator.Play("ButtonPressNormal", 0, 0);
			_fastPlayAnimator.Play("ButtonPressNormal", 0, 0);
		}
		
		public void Jump()
	    {
			// Unity's object boolean test skips the call when no player controller is cached or it
			// has been destroyed.
			if(_playerController)
			{
				_playerController.getCurrentCharacter().GetComponent<JumpController>().PressBegin();
			}
		}
		public void JumpEnd()
		{
			if(_playerController)
			{
				_playerController.getCurrentCharacter().GetComponent<JumpController>().PressEnd();
			}
		}
		
		//Fu...
		public void CatchSwordButton()
		{
			if(_playerController)
			{
				_playerController.getCurrentCharacter().GetComponent<JumpController>().CatchSwordButtonPress();
				// A sword press marks the hourglass, so the next UpdateHourglass snaps the light
				// bar to the current progress.
				_buttonPressed = true;
			}
		}

		public void QuickPlayButton()
		{
			// The fast-play press only works while the player has a HuangFeiHongTalk. Like the
			// sword press, it also flags the hourglass.
			if (_playerController && _playerController.HuangFeiHongTalk!=null)
			{
				_playerController.HuangFeiHongTalk.QuickPlayPress();
				_buttonPressed = true;
			}
		}

		public void QuickPlayButtonEnd()
		{
			if (_playerController && _playerController.HuangFeiHongTalk != null)
			{
				_playerController.HuangFeiHongTalk.QuickPlayPressEnd();
			}
		}


		public void HideJumpButton()
		{
			_jumpButtonObject.SetActive(false);
		}

		public void ShowJumpButtton()
		{
			// The early returns are what keep the jump button hidden. Update calls this method
			// twice per frame, even in states where it has just hidden the button.
			var state = _playerController.getCurrentCharacter().CharacterState;
			if(state == CharacterState.CATCH_SWORD || state == CharacterState.TALK)
			{
				return;
			}
            // For MrKong players, the skill and roll states also keep the jump button hidden.
            if (_playerController is MrKongPlayerController)
            {
                if (state == CharacterState.SKILL || state == CharacterState.ROLL)
                {
                    return;
                }
            }
			_jumpButtonObject.SetActive(true);
		}
		

		
		//Hourglass
		protected GameObject _hourglass;
		protected Slider _progress;
		protected Slider _progressLight;
		protected bool _buttonPressed;
		/// <summary>
		/// This is the time, in seconds, that the light bar lags behind the main bar after a press
		/// before it follows it again.
		/// </summary>
		public float _progressLightKeepTime = 0.1f;
		protected float _currentProgressLightKeepTime;
		
		public void InitHourglass()
		{
			_hourglass = transform.FindChild("Hourglass").gameObject;
			_hourglass.SetActive(false);
			_progress = _hourglass.transform.FindChild("Slider").GetComponent<Slider>();
			_progressLight = _hourglass.transform.FindChild("SliderLight").GetComponent<Slider>();
		}
		
		public void ResetHourglassPos(Vector3 screenPos)
		{
			// The hourglass is placed by converting the screen point through the UI camera, and it
			// becomes visible here. UpdateHourglass hides it again when the rate reaches zero.
			Vector3 worldPosition = UiCamera.ScreenToWorldPoint(screenPos);
			_hourglass.transform.position = worldPosition;
			_hourglass.SetActive(true);
		}
		
		public void UpdateHourglass(float rate)
		{
			// On a press frame, the light bar takes the main bar's previous value, before this
			// frame's rate is applied, and the lag timer restarts. Otherwise the light bar only
			// catches up with the rate after _progressLightKeepTime. With the default 0.1 s, that
			// is about 6 frames at 60 fps.
			if(_buttonPressed)
			{
				_progressLight.value = _progress.value;
				_buttonPressed = false;
				_currentProgressLightKeepTime = 0;
			}
			else
			{
				_currentProgressLightKeepTime += Time.deltaTime;
				if(_currentProgressLightKeepTime >= _progressLightKeepTime)
				{
					_progressLight.value = rate;
				}
			}
			
			_progress.value = rate;
			
			if(rate <= 0)
			{
				_hourglass.SetActive(false);
			}
		}


		//PVE Common 游戏开始前的准备工作, 出现倒计时UI.

		public Vector3 _hudLostPos = new Vector3(0, 417, 0);
		public GameObject _gameStartCountDown;
		protected void BeforeGameStart()
		{
			// Before the countdown appears in PVE, the stage target is refreshed. This needs
			// InitStageTarget to have created _stageTarget.
			if(Global.g_GameLayer () is GameLayerPVE)
			{
				//PveCommon
				UpdateStageTarget();
			}
		}
		
		public void ShowGameStartCountDown()
		{
			BeforeGameStart();
			_gameStartCountDown.SetActive(true);
		}
		

		//倒计时UI的动画完了后, 在CounDownEnd 里面调用 Global.g_GameLayer().StartGame() ,表示游戏可以开始了.
		public void CountDownEnd()
		{
			_gameStartCountDown.SetActive(false); 
			Global.g_GameLayer().StartGame();
		}
		
		public GameObject _clockPos;
		public UnityEngine.Vector3 _clockPosForRacing;
		public UnityEngine.Vector3 _clockPosForTreasure;
		public UnityEngine.Vector3 _clockPosForEndurance;
		public UnityEngine.Vector3 _clockPosForBoss;
		public UnityEngine.Vector3 _clockPosForScoring;
		
		GameObject _clock;
		tk2dTextMesh _clockText;
		Animator _clockAnimator;
		
		void InitClock(PVEMode mode)
		{
			// The clock prefab is parented under _clockPos at unit scale. Its local offset comes
			// from the per-mode vector, and a mode not listed keeps the prefab's own position.
			_clock = GameObject.Instantiate (Resources.Load ("Prefabs/UI/PVEHUD/Clock") as GameObject) as GameObject;
			_clockAnimator = _clock.transform.GetComponentInChildren<Animator> ();
			_clock.transform.parent = _clockPos.transform;
			_clock.transform.localScale = new UnityEngine.Vector3 (1, 1, 1);
			switch (mode) {
			case PVEMode.RACINGMODE:
				_clock.transform.localPosition = _clockPosForRacing;
				break;
			case PVEMode.TREASUREMODE:
				_clock.transform.localPosition = _clockPosForTreasure;
				break;
			case PVEMode.SCORINGMODE:
				_clock.transform.localPosition = _clockPosForScoring;
				break;
			case PVEMode.ENDURANCEMODE:
				_clock.transform.localPosition = _clockPosForEndurance;
				break;
			case PVEMode.BOSSMODE:
				_clock.transform.localPosition = _clockPosForBoss;
				break;		
			}
			_clockText = _clock.transform.FindChild("ClockText").GetComponent<tk2dTextMesh> ();
		}
		
		public void UpdateClock()
		{
			int time = (Global.g_GameLayer () as GameLayerPVE).ClockTime;
			// ClockTime is in milliseconds and is split into minutes, seconds and hundredths. For
			// 83456 ms, minute = 1, second = 83 - 60 = 23 and millSec = (83456 - 23000 - 60000) /
			// 10 = 45. Each part is zero-padded to two digits, giving "01:23:45".
			int minute = time / 1000 / 60;
			int second = time / 1000 - minute * 60;
			int millSec = (time - second * 1000 - minute * 60 * 1000) / 10;
			_clockText.text = ( minute > 9 ? minute.ToString () : ("0" + minute)) + ":" + ( second > 9 ? second.ToString () : ("0" + second)) + ":" + ( millSec > 9 ? millSec.ToString () : ("0" + millSec));
			if(Global.g_GameLayer().IsEnduranceMode())
			{
				// In endurance mode, the clock plays its warning animation while time is at or
				// below WarningTime but not yet zero. At zero, or above the threshold, it goes
				// back to the normal state.
				if( time <= (Global.g_GameLayer () as GameLayerPVE).WarningTime && time != 0)
				{
					_clockAnimator.Play("HUD_Clock");
				}
				else if(time > (Global.g_GameLayer () as GameLayerPVE).WarningTime || time == 0)
				{
					_clockAnimator.Play("HUD_Clock_Normal");
				}
			}
		}
		
		public GameObject _distancePosForEndurance;
		public UnityEngine.Vector3 _endurancePos;
		tk2dTextMesh _diatanceText;
		
		void InitDistance()
		{
			GameObject diatanceText = GameObject.Instantiate (Resources.Load ("Prefabs/UI/PVEHUD/EnduranceDistance") as GameObject) as GameObject;
			diatanceText.transform.parent = _distancePosForEndurance.transform;
			diatanceText.transform.localScale = new UnityEngine.Vector3 (1, 1, 1);
			diatanceText.transform.localPosition = _endurancePos;
			_diatanceText = diatanceText.transform.FindChild("DistanceText").GetComponent<tk2dTextMesh> ();
		}
		
		public void UpdateDistance()
		{
			// The local player's Distance is shown with an "M" suffix each frame in endurance
			// mode.
			_diatanceText.text = Global.g_GameLayer().GetLocalPlayer().Distance + "M";
		}
		
		GameObject _circleObject;
		Animator _circleAnimator;
		
		public GameObject CircleObject {
			get { return _circleObject; }
		}
		
		private void InitGameInformation()
		{
			_circleObject = transform.FindChild("Circle").gameObject;
			_circleAnimator = _circleObject.GetComponent<Animator>();
		}

		public void ShowGameInformation(int circleNum = 1)
		{
			// In PVE, only racing and boss modes show lap information. Other game types always
			// fall through to the switch.
			if (Singleton<PlayerManager>.getInstance ().IsPveMode) {
				if(!Global.g_GameLayer().IsRacingMode() && !Global.g_GameLayer().IsBossMode())
				{
					return;
				}
			}

			// Only lap values 1 to 3 reach the animator. Any other number leaves the current
			// "circle" parameter unchanged.
			switch (circleNum) {
			case 1:
				_circleAnimator.SetInteger ("circle", 1);
				break;
			case 2:
				_circleAnimator.SetInteger ("circle", 2);
				break;
			case 3:
				_circleAnimator.SetInteger ("circle", 3);
				break;
			}
		}
		
		public void ShowInfinitCircle()
		{
			_circleAnimator.Play("Circle_LapInfinite");
		}
		
		public GameObject _itemVfxPos;
		public GameObject _itemVfxPosForLiuWa;
		ItemVfx _itemVfx;
		ItemVfx _itemVfxForLiuWa;
		
		void InitItemVfx()
		{
			// Item effects are only created when the character's layout has an item button. The
			// LiuWa layout gets a second effect placed at its own anchor for the second button.
			if (_itemButton != null)
			{
				_itemVfx = (Instantiate(Resources.Load("Prefabs/UI/SkillUI/ItemVfx")) as GameObject).GetComponent<ItemVfx>();
				_itemVfx.transform.parent = gameObject.transform;
				_itemVfx.transform.position = _itemVfxPos.transform.position;

				_itemVfx.transform.localScale = _itemVfxPos.transform.localScale;
				
				if (_playerController.skillUIName == "LiuWaSkillUI")
				{
					_itemVfxForLiuWa = (Instantiate(Resources.Load("Prefabs/UI/SkillUI/ItemVfx")) as GameObject).GetComponent<ItemVfx>();
					_itemVfxForLiuWa.transform.parent = gameObject.transform;
					_itemVfxForLiuWa.transform.position = _itemVfxPosForLiuWa.transform.position;
					_itemVfxForLiuWa.transform.localScale = _itemVfxPosForLiuWa.transform.localScale;
				}
			}
		}
		
		/// <summary>
		/// This is a no-op for layouts without an item button, such as NaTaNew. The effect is
		/// pointed at the button so it can animate from origionPos toward it.
		/// </summary>
		public void UpdateItemState(ItemType itemType, UnityEngine.Vector3 origionPos)
		{
			if (_itemButton != null)
			{
				_itemVfx.ShowItemVfx(_itemButton, itemType, origionPos);
			}
		}
		public void UpdateLiuwaItemState(ItemType itemType, UnityEngine.Vector3 origionPos)
		{
			if (_itemButtonForLiuWa != null)
			{
				_itemVfxForLiuWa.ShowItemVfx(_itemButtonForLiuWa, itemType, origionPos);
			}
		}
		
		public void ClearItem()
		{
			if (_itemButton != null)
			{
				_itemButton.ClearItem();
			}
		}
		public void ClearLiuwaIem()
		{
			if (_itemButtonForLiuWa != null)
			{
				_itemButtonForLiuWa.ClearItem();
			}
		}

        //原来是通过HUDController 获取玩家的， 但是Hero首次的那段聊天的时候 HUDController 组件还没初始化，所以 GameLayer.GetLocalPlayer() 返回null
        PlayerController _playerController;
        public PlayerController PlayerController
        {
            get { return _playerController; }
            set { _playerController = value; }
        }
        public void ResetController()
        {
            //不要通过 HUDController 获取 玩家组件 ,因为HUDController有可能还没类加载完成.
            _playerController = Global.g_GameLayer().GetLocalPlayer();
        }
		
		//角色头像和名称显示 在 CharacterHUD
		public void InitCharacterInfo(PlayerController player, int sort)
		{
			// Racing and endurance PVE games show no character panels, so the call returns before
			// touching the HUD.
			if (Singleton<PlayerManager>.getInstance ().IsPveMode) {
				if( (Global.g_GameLayer () as GameLayerPVE).PveMode == PVEMode.RACINGMODE ||
				   (Global.g_GameLayer () as GameLayerPVE).PveMode == PVEMode.ENDURANCEMODE)
				{
					return;
				}
			}
			
			// The sort index picks a fixed child slot. For example, sort 2 uses
			// "CharacterHUD/Character2".
			GameObject characterHUD = transform.FindChild("CharacterHUD/Character" + sort).gameObject;
			characterHUD.SetActive(true);
			// The panel and the player are linked both ways: the panel gets the player before its
			// InitCharacterInfo runs, and the player keeps the panel as its CharacterHUD.
			characterHUD.GetComponent <CharacterInfo>().PlayerController = player;
			characterHUD.GetComponent <CharacterInfo>().InitCharacterInfo ();
			player.CharacterHUD = characterHUD.GetComponent <CharacterInfo>();
			// In boss mode, the boss player's panel and the hero's panel are moved to their own
			// mode-specific positions.
			if(Global.g_GameLayer().IsBossMode())
			{
				if( (Global.g_GameLayer () as GameLayerPVE).GetBossPlayerController() == player )
				{
					characterHUD.transform.localPosition = _bossHUDPosFroBossMode;
				}
				else
				{
					characterHUD.transform.localPosition = _heroHUDPosForBossMode;
				}
			}
		}
		
		//PVE 的结算界面的动画， 对应的外部组件 PVESettleController, PVESettlePanel.
		public UnityEngine.Vector3 _heroHUDPosForBossMode;
		public UnityEngine.Vector3 _bossHUDPosFroBossMode;
		
		Animator _hudWin;
		Animator _hudLose;
		Animator _hudTimeOut;
		
		public GameObject _changeBossPos;
		/// <summary>
		/// Racing and boss modes get win and lose banners. Every other PVE mode gets timeout and
		/// lose banners. As a result, ShowWinLose(true) needs racing or boss mode, and ShowTimeOut
		/// needs any other mode.
		/// </summary>
		public void InitGameResult()
		{
				if (Global.g_GameLayer().IsRacingMode())
				{
					_hudWin = Instantiate( Resources.Load( "Prefabs/UI/PVEHUD/HUD_Win") as GameObject  ).GetComponent<Animator>();
					_hudLose = Instantiate( Resources.Load( "Prefabs/UI/PVEHUD/HUD_Lose") as GameObject  ).GetComponent<Animator>();
					_hudWin.transform.parent = transform;
					_hudWin.transform.localScale = new Vector3(1, 1, 1);
					_hudWin.transform.localPosition = new Vector3(0, 0, 0);
					
					_hudLose.transform.parent = transform;
					_hudLose.transform.localScale = new Vector3(1, 1, 1);
					_hudLose.transform.localPosition = _hudLostPos;
					// Each banner is parked in its "Normal" animation state until ShowWinLose or
					// ShowTimeOut plays the real animation.
					_hudWin.Play("HUD_Win_Normal");
					_hudLose.Play("HUD_Lose_Normal");
				}
				else if (Global.g_GameLayer().IsBossMode())
				{
					_hudWin = Instantiate( Resources.Load( "Prefabs/UI/PVEHUD/HUD_Win") as GameObject  ).GetComponent<Animator>();
					_hudLose = Instantiate( Resources.Load( "Prefabs/UI/PVEHUD/HUD_Lose") as GameObject  ).GetComponent<Animator>();
					_hudWin.transform.parent = transform;
					_hudWin.transform.localScale = new Vector3(1, 1, 1);
					_hudWin.transform.localPosition = new Vector3(0, 0, 0);
					
					_hudLose.transform.parent = transform;
					_hudLose.transform.localScale = new Vector3(1, 1, 1);
					_hudLose.transform.localPosition = _hudLostPos;
					_hudWin.Play("HUD_Win_Normal");
					_hudLose.Play("HUD_Lose_Normal");
				}
				else
				{
					_hudTimeOut = Instantiate( Resources.Load( "Prefabs/UI/PVEHUD/HUD_Timeout") as GameObject  ).GetComponent<Animator>();
					_hudTimeOut.transform.parent = transform;
					_hudTimeOut.transform.localScale = new Vector3(1, 1, 1);
					_hudTimeOut.transform.localPosition = new Vector3(0, 0, 0);
					_hudTimeOut.Play("HUD_Timeout_Normal");
					
					_hudLose = Instantiate( Resources.Load( "Prefabs/UI/PVEHUD/HUD_Lose") as GameObject  ).GetComponent<Animator>();
					_hudLose.transform.parent = transform;
					_hudLose.transform.localScale = new Vector3(1, 1, 1);
					_hudLose.transform.localPosition = _hudLostPos;
					_hudLose.Play("HUD_Lose_Normal");
				}
		}
		
		public void ShowTimeOut()
		{
			_hudTimeOut.Play("HUD_Timeout");
		}
		
		public void ShowWinLose(bool isWin)
		{
			if(isWin)
			{
				// The win banner uses the animation state named "HUD_Win 0".
				_hudWin.Play("HUD_Win 0");
			}
			else
			{
				_hudLose.Play("HUD_Lose");
			}
		}
		
		//BossMode
		GameObject _challengeBoss;
		public GameObject ChallengeBoss {
			get { return _challengeBoss; }
			set { _challengeBoss = value; }
		}
		
		public UnityEngine.Vector3  _heroHUDPos;
		public UnityEngine.Vector3  _bossHUDPos;
		public UnityEngine.Vector3 _bossTitlePos;
		
		Image _roastBar;
		Image _hpBar;
		
		public void InitBossModeHUD()
		{
			// The challenge panel is built and initialised here but starts hidden until
			// ShowChallengeBoss is called.
			_challengeBoss = GameObject.Instantiate (Resources.Load("Prefabs/UI/PVEHUD/ChallengeBossHUD") as GameObject) as GameObject;
			_challengeBoss.transform.parent = _changeBossPos.transform;
			_challengeBoss.transform.localScale = new UnityEngine.Vector3 (1, 1, 1);
			_challengeBoss.transform.localPosition = new UnityEngine.Vector3 (0, 0, 0);
			_challengeBoss.GetComponent<ChallengeBoss> ().Init ();
			_challengeBoss.SetActive (false);
			
			// Hero
			GameObject heroHUD = transform.FindChild("BossModeHero").gameObject;
			heroHUD.SetActive(true);
			_roastBar = heroHUD.transform.FindChild("RoastBar").GetComponent<Image>();
			
			// Boss
			GameObject bossHUD = transform.FindChild("BossModeBoss").gameObject;
			bossHUD.SetActive(true);
			_hpBar = bossHUD.transform.FindChild("HpBar").GetComponent<Image>();
			
			//Title
			GameObject bossTitle = transform.FindChild("BossTitle").gameObject;
			bossTitle.SetActive(true);
		}
		
		public void UpdateBossHp()
		{
			// Both bars read rates as Image fill amounts, which range from 0 to 1: the local
			// hero's roast rate and the boss's remaining HP rate.
			_roastBar.fillAmount = Global.g_GameLayer().GetLocalPlayer().GetHeroRoastRate();
			_hpBar.fillAmount = (Global.g_GameLayer () as GameLayerPVE).GetBossPlayerController().GetBossHpRate();
		}
		
		public void ShowChallengeBoss()
		{
			_challengeBoss.SetActive(true);
			// While the challenge panel is up, the Pause button is made non-interactable, which
			// makes Exit ignore presses in PVE until HideChallengeBoss turns it back on.
			DisableExitButton();
		}
		
		public void HideChallengeBoss()
		{
			_challengeBoss.SetActive(false);
			ReableExitButton();
		}
		

		//进度条UI 对应的部分
		public GameObject _progressBarPos;
		protected Slider _progressBar;
		
		protected void InitProgressBar()
		{
			GameObject progressBar = GameObject.Instantiate (Resources.Load("Prefabs/UI/PVEHUD/ProgressBar") as GameObject) as GameObject;
			progressBar.transform.parent = _progressBarPos.transform;
			progressBar.transform.localScale = new UnityEngine.Vector3 (1, 1, 1);
			progressBar.transform.localPosition = new UnityEngine.Vector3 (0, 0, 0);
			_progressBar = progressBar.GetComponentInChildren<Slider> ();
		}
		
		public void UpdateProgressBar()
		{
			// The progress is the player's distance from BeginPos divided by the lap length. With
			// BeginPos 0, CircleLength 500 and x 250, the value is 0.5. The Slider keeps values
			// within its own range.
			_progressBar.value = (_playerController.transform.position.x - Global.g_GameLayer ().BeginPos) / Global.g_GameLayer ().CircleLength;
		}
		
		
		//出界目标显示部分的 UI，对应的外部组件 StageTarget
		public GameObject _pveStageTargetPos;
		protected StageTarget _stageTarget;
		
		public void InitStageTarget()
		{
			GameObject pveStageTarget = GameObject.Instantiate (Resources.Load("Prefabs/UI/PVEHUD/PVEStageTarget") as GameObject) as GameObject;
			pveStageTarget.transform.parent = _pveStageTargetPos.transform;
			pveStageTarget.transform.localPosition = new UnityEngine.Vector3 (0, 0, 0);
			pveStageTarget.transform.localScale = new UnityEngine.Vector3 (1, 1, 1);
			_stageTarget = pveStageTarget.GetComponent<StageTarget> ();
			_stageTarget.Init ();
		}
		
		public void UpdateStageTarget()
		{
			_stageTarget.UpdateStageTarget ();
		}
		
		//新手引导的UI部分对应的外部组件 PVETutorial
		public GameObject _pveTutorialPos;
		protected PVETutorial _pveTutorial;
		
		public void InitPVETutorial()
		{
			string tutorialPrefab = (Global.g_GameLayer () as GameLayerPVE).GetTutorialPrefabName();
			// An empty prefab name means this stage has no tutorial, so _pveTutorial stays null.
			// ShowPVETutorial then goes straight to the countdown.
			if(tutorialPrefab == string.Empty)
			{
				return;
			}
			GameObject pveTutorial = GameObject.Instantiate (Resources.Load("Prefabs/UI/PVEHUD/" + tutorialPrefab) as GameObject) as GameObject;
			pveTutorial.transform.parent = _pveTutorialPos.transform;
			pveTutorial.transform.localPosition = new UnityEngine.Vector3 (0, 0, 0);
			pveTutorial.transform.localScale = new UnityEngine.Vector3 (1, 1, 1);
			_pveTutorial = pveTutorial.GetComponent<PVETutorial> ();
			// The tutorial is built hidden and only appears when ShowPVETutorial runs.
			_pveTutorial.gameObject.SetActive(false);
		}
		
		public void ShowPVETutorial()
		{
			if(_pveTutorial != null)
			{
				_pveTutorial.gameObject.SetActive(true);
			}
			else
			{
				ShowGameStartCountDown();
			}
		}
		
		//出口部分
		protected void InitExit()
		{
			// PVE games show the Pause button and hide Exit, while other games do the reverse.
			// Exit and DisableExitButton rely on the Pause child existing.
			if (Singleton<PlayerManager>.getInstance ().IsPveMode) {
				transform.FindChild("Exit").gameObject.SetActive(false);
				transform.FindChild("Pause").gameObject.SetActive(true);
			} else {
				transform.FindChild("Exit").gameObject.SetActive(true);
				transform.FindChild("Pause").gameObject.SetActive(false);
			}
		}
		
		GameObject exit;
		public void Exit()
		{
			if (Singleton<PlayerManager>.getInstance ().IsPveMode) {
				// In PVE, a non-interactable Pause button, for example during the boss challenge,
				// blocks the whole exit flow, including the click sound.
				if (!transform.FindChild("Pause").GetComponent<Button> ().interactable) {
					return;
				}
			}
			Singleton<SoundManager>.getInstance().PlayUIButtonSound(UISoundButton.UI_CLICK_NORMAL);
			// The exit layer is created on the first press and cached, so later presses reuse the
			// same instance. The mode decides which prefab is created and which component is asked
			// to Exit.
			if (exit == null)
			{
				if (Singleton<PlayerManager>.getInstance ().IsPveMode) {
					exit = Instantiate( Resources.Load( "Prefabs/UI/HUDLayer/ExitLayer_PVE") as GameObject );
				} else {
					exit = Instantiate( Resources.Load( "Prefabs/UI/HUDLayer/ExitLayer") as GameObject );
				}
			}
			if (Singleton<PlayerManager>.getInstance ().IsPveMode) {
				ExitLayer_PVE exitLayer = exit.GetComponent<ExitLayer_PVE>();
				exitLayer.Exit();
			} else {
				ExitLayer exitLayer = exit.GetComponent<ExitLayer>();
				exitLayer.Exit();
			}
		}
		
		public void DisableExitButton()
		{
			transform.FindChild("Pause").GetComponent<Button>().interactable = false;;
		}
		
		public void ReableExitButton()
		{
			transform.FindChild("Pause").GetComponent<Button>().interactable = true;;
		}

        public override void Awake()
        {
            base.Awake();
            // The warning clip is registered with the sound manager here, before
            // PlayHandleAnimation can play it.
            Singleton<SoundManager>.getInstance().AddSFXAudioClip(SFXType.Item, _warningSound);
			// 新手引导，第一关是无尽游戏，到基本安装搬砖环节是为了教玩家根据扇子进行方向的改变，过了这个环节，再教如何进行基本跳跃，因此这个部分不需要退出按钮
			if (Global.g_GameLayer() is GameLayerTutorial)
			{
				ExitButton.SetActive(false);
			}
        }
		
		public void InitHUDLayer()
		{
			// ResetController must come first, because InitSkillItemButton reads the player's
			// skillUIName. InitSkillItemButton must also run before InitItemVfx, which checks the
			// item button it sets.
			ResetController(); // 先获取到主角 玩家

			//技能道具ui
			InitSkillItemButton();
			//跳跃UI
			InitJump();
			//Circle圈数和剩余圈数+

			//圈数相关信息
			InitGameInformation();
			//Dragon
			InitDragon();
			//Item图标动画

			InitItemVfx();
			//下窗口弹幕提示
			InitUICamera();
			//Hourglass
			InitHourglass();
			//Exit
			InitExit();

			//Common 进度条
			if(!Global.g_GameLayer().isTutorial() && Singleton<PlayerManager>.getInstance ().IsPveMode)
			{
				// These PVE widgets are only built outside tutorials. Update uses the same
				// condition, so it never touches _progressBar or _stageTarget when they were not
				// created.
				InitProgressBar();
				//Common 出界目标
				InitStageTarget();
				//Common 新手引导
				InitPVETutorial();

				PVEMode pveMode = (Global.g_GameLayer () as GameLayerPVE).PveMode;
				switch ( pveMode )
				{
				case PVEMode.BOSSMODE:
					InitBossModeHUD();
					break;
				case PVEMode.ENDURANCEMODE:
					InitDistance();
					break;
				}
				//Common 计时器
				InitClock(pveMode);
				//Common 结算面板动画
				InitGameResult();
			}

			//设置最终ui位置
			_characterSkillUIObject.transform.localPosition = _skillPos.transform.localPosition;

		}
		
		public void enableTutorialMask()
		{
			_tutorialmask.SetActive(true);
		}
		
		void Update()
		{
			// Nothing is refreshed until the game layer reports BeginGame, which follows
			// CountDownEnd's StartGame call.
			if (Global.g_GameLayer().BeginGame)
			{
				//Common
				if(!Global.g_GameLayer().isTutorial() && Singleton<PlayerManager>.getInstance ().IsPveMode)
				{
					PVEMode pveMode = (Global.g_GameLayer () as GameLayerPVE).PveMode;

					UpdateProgressBar();
					_stageTarget.UpdateStageTarget ();

					switch ( pveMode )
					{
					case PVEMode.BOSSMODE:
						UpdateBossHp();
						break;
					case PVEMode.ENDURANCEMODE:
						UpdateDistance();
						break;
					}

					UpdateClock ();
				}
				
				//Jump
				CharacterState characterState = _playerController.getCurrentCharacter().CharacterState;
				if (characterState == CharacterState.CATCH_SWORD)
				{
					HideJumpButton();
					_crushButton.gameObject.SetActive(true);
				}
				else
				{
					_crushButton.gameObject.SetActive(false);
					ShowJumpButtton();
				}
				if (characterState == CharacterState.TALK)
				{
					HideJumpButton();
					_fastPlayButton.gameObject.SetActive(true);
				}
				else
				{
					_fastPlayButton.gameObject.SetActive(false);
					ShowJumpButtton();
				}
			}
		}
	}
}
