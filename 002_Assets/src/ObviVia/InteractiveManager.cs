/*
 * Connects local gameplay with the network for a race match. Each public send method packs the
 * acting character's user id, x/y position, the circle count kept in GameLayer.PlayerInfo and any
 * action-specific fields into a ValueMap, then sends it under one CMD_ protocol; nothing is sent
 * when no GameLayer is set or the game layer is a tutorial. NetMessageUpdate walks the network
 * manager's message list, reads each NOTIFY_ payload and replays it on the matching player in
 * GameLayer.PlayerList. A replay usually moves that player to the sent position, writes the
 * received circle back into PlayerInfo and calls a character, controller or GameLayer method.
 * PlayerInfo's circleNum entries are shared state: incoming messages overwrite them and outgoing
 * messages read them, so both directions need the GameLayer property assigned first. The object is
 * kept alive across scene loads.
 */
using System;
using pb;
using UnityEngine;

namespace ObviVia
{
	public class InteractiveManager : MonoSingleton<InteractiveManager>
	{
        /// <summary>
        /// Scene game layer; it stays null until assigned through GameLayer. While it is null,
        /// every send method returns without sending and CanSendMessage reports false. Each NOTIFY_
        /// handler in NetMessageUpdate also ends the whole pass at the first such message, after
        /// reading its payload.
        /// </summary>
        GameLayer _gameLayer = null;

        /// <summary>
        /// Plain accessor with no checks. Assigning null switches sending and message replay off
        /// again. Assigning a non-null value stops Update from calling NetMessageUpdate.
        /// </summary>
        public GameLayer GameLayer { get { return _gameLayer; } set { _gameLayer = value; } }

        // 判断本地玩家是否能发发送网络消息, 有些必须要有实际场景的消息, 如果是教程的话则不会初始化游戏场景, 因此无发发送消息
        public bool CanSendMessage()
        {
            // The short-circuit order matters here. The tutorial test goes through
            // Global.g_GameLayer() rather than _gameLayer, and it is only reached once _gameLayer
            // is known to be non-null. The send methods below do not call this method; they test
            // _gameLayer.isTutorial() directly.
            if (_gameLayer == null || Global.g_GameLayer().isTutorial())
            {
                return false;
            }
            else
            {
                return true;
            }
        }

		// Awake
		public override void Awake()
		{
			// The base Awake runs first. Then the GameObject gets a fixed name and is marked
			// DontDestroyOnLoad, so this manager and the _gameLayer reference it holds persist
			// when Unity loads another scene.
			base.Awake ();
			gameObject.name = "InteractiveManager";
			DontDestroyOnLoad(gameObject);
		}

		// Update
		private void Update()
		{
            // Update drives NetMessageUpdate itself only while no GameLayer is assigned. Once
            // _gameLayer is set, this method returns at once every frame. NetMessageUpdate is
            // public, so other code can call it directly.
            if (_gameLayer != null)
            {
                return;
            }
            
            NetMessageUpdate();
		}

        
        /// <summary>
        /// Reports that useItemObject used an item. Besides the common fields, the packet carries
        /// the item type as an int, the item uid, the target user id and param, plus a shield_grade
        /// fixed at 0. The circle value is read from the user's circleNum entry in PlayerInfo,
        /// which the NOTIFY_ handlers keep updated.
        /// </summary>
        public void UseItem(BaseCharacter useItemObject, 
            ItemType itemType, 
            string itemuid, 
            int target_userid, 
            int param)
        {
            // This is the same guard every send method uses: without a GameLayer, or in a
            // tutorial, no ValueMap is built and nothing is sent.
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            // Only x and y of the world position travel. The receiving cases rebuild a position
            // from these two values alone.
            Vector3 position = useItemObject.transform.position;
            map["userid"] = new Value(useItemObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            // ItemType goes out as its integer value. The NOTIFY_USE_ITEM case casts the number
            // back to ItemType, so both ends depend on the same enum numbering.
            map["type"] = new Value((int)itemType);
            map["itemid"] = new Value(itemuid);
            map["target_userid"] = new Value(target_userid);
            // The generic param argument is stored under dice_num. NOTIFY_USE_ITEM reads that key
            // and passes it to ShowItem as its last argument.
            map["dice_num"] = new Value(param);

            // 盾牌等级
            map["shield_grade"] = new Value(0);
            // 关卡圈数
            map["circle"] = new Value(_gameLayer.PlayerInfo[useItemObject.PlayerCtl.UserID]["circleNum"].AsInt());  // 关卡圈数
            PROTOCOL protocol = PROTOCOL.CMD_USE_ITEM;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// Reports that a character countered an item. It sends both the character's position and
        /// the item GameObject's position as item_x/item_y. The NOTIFY_COUNTER_ITEM case uses the
        /// item position to move the item found under itemid. When is_hit is omitted it is true.
        /// Unlike UseItem, itemType arrives here already as an int.
        /// </summary>
        public void CounterItem(BaseCharacter gameObject, GameObject item, string itemUID, int itemType, bool is_hit = true)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);

            Vector3 itemPosition = item.transform.position;
            map["item_x"] = new Value(itemPosition.x);
            map["item_y"] = new Value(itemPosition.y);

            map["type"] = new Value(itemType);
            // A null uid is replaced by an empty string, so the itemid field is always written as
            // a string value.
            if (itemUID == null)
            {
                itemUID = string.Empty;
            }
            map["itemid"] = new Value(itemUID);
            map["is_hit"] = new Value(is_hit);

            // 检测自己是在哪个圈
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt()); // 关卡圈数
            PROTOCOL protocol = PROTOCOL.CMD_COUNTER_ITEM;
            Global.g_NetManager().sendMessage(protocol, map);
        }

        // 金刚云, 隔一定时间同步自己位置（没有什么操作时）
        public void JinDouCloudSynPosition(BaseCharacter role)
        {
            // Carries only user id, position and circle. The NOTIFY_JINDOUCLOUUD_SYS_POSITION case
            // reads the same keys and applies only the position and the circle.
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = role.transform.position;
            map["userid"] = new Value(role.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["circle"] = new Value(_gameLayer.PlayerInfo[role.PlayerCtl.UserID]["circleNum"].AsInt());   // 关卡圈数
            PROTOCOL protocol = PROTOCOL.CMD_JINDOUCLOUUD_SYS_POSITION;
            Global.g_NetManager().sendMessage(protocol, map);
        }

        // 毒论终止, 技能峰值
        public void HuangFeiHongTalkEnd(BaseCharacter role)
        {
            // The payload is the minimal set of user id, x, y and circle. Only the protocol
            // constant distinguishes this message from CatchSwordEnd and the other bare position
            // messages.
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = role.transform.position;
            map["userid"] = new Value(role.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["circle"] = new Value(_gameLayer.PlayerInfo[role.PlayerCtl.UserID]["circleNum"].AsInt());   // 关卡圈数
            PROTOCOL protocol = PROTOCOL.CMD_HUANGFEIHONG_TALK_END;
            Global.g_NetManager().sendMessage(protocol, map);
        }

        // 梦中取剑, 技能峰值
        public void CatchSwordEnd(BaseCharacter role)
        {
            // The NOTIFY_CATCH_SWORD_END case reads back these keys, moves the player to this x/y,
            // stores the circle and ends the player's HuangFeiHongTalk animation when one exists.
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = role.transform.position;
            map["userid"] = new Value(role.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["circle"] = new Value(_gameLayer.PlayerInfo[role.PlayerCtl.UserID]["circleNum"].AsInt());   // 关卡圈数
            PROTOCOL protocol = PROTOCOL.CMD_CATCH_SWORD_END;
            Global.g_NetManager().sendMessage(protocol, map);
        }
        
        // 使用技能时
        public void DisplaySkill(BaseCharacter gameObject)
        {
            // Announces that a skill is being shown, with no skill-specific fields.
            // NOTIFY_DISPLAY_SKILL moves the player and calls DisplaySkill on the skill controller
            // of the player's real character.
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_DISPLAY_SKILL;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        // 娜塔使用新火箭拳技能, 在使用的那个时间点, 收到消息
        public void DisplayNaTaNewRocketFistSkill(BaseCharacter gameObject)
        {
            // Same payload as DisplaySkill, under its own protocol.
            // NOTIFY_DISPLAY_ROCKET_FIST_SKILL casts the real character's skillController to
            // NaTaNewSkillController and calls DisplayRocketFistSkill. The message therefore only
            // fits characters that use that controller.
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_DISPLAY_ROCKET_FIST_SKILL;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// Adds the character's DogType, cast to int, under dog_type. The
        /// NOTIFY_DISPLAY_WUKONG_SKILL case casts the number back and stores it on the receiving
        /// WuKongCharacter.
        /// </summary>
        public void DisplayWuKongSkill(WuKongCharacter gameObject)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["dog_type"] = new Value((int)gameObject.DogType);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_DISPLAY_WUKONG_SKILL;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// rangeType travels as range_type. On receipt it is cast directly to SkillType and passed
        /// to ShowSkillItem together with skilluid, so callers must pass values that match
        /// SkillType members.
        /// </summary>
        public void DisplayLiJingSkill(LiJingCharacter gameObject, int rangeType, string skilluid)
        {
            if(_gameLayer == null || _gameLayer.isTutorial())
                return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);

            map["range_type"] = new Value(rangeType);
            map["skilluid"] = new Value(skilluid);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_DISPLAY_LIJING_SKILL;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// launchSkyTime is sent as launch_sky_time alongside the usual position and circle. The
        /// NOTIFY_DISPLAY_PINOCCHIO_SKILL case moves the player and calls DisplaySkill on the
        /// current character's controller rather than the real one's.
        /// </summary>
        public void DisplayPinocchioSkill(PinocchioCharacter gameObject, float launchSkyTime)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);

            map["launch_sky_time"] = new Value(launchSkyTime);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_DISPLAY_PINOCCHIO_SKILL;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// The NOTIFY_NETA_SLAP case reads back skilluid. It first plays DisplayNataSlap through
        /// NaTaNewSkillController, then passes the same uid to ShowSkillItem with SkillType.SLAP.
        /// </summary>
        public void NaTaSlap(BaseCharacter gameObject, string skilluid)
        {
            if(_gameLayer == null || _gameLayer.isTutorial())
                return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skilluid"] = new Value(skilluid);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_NETA_SLAP;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// NOTIFY_NATA_NEW_ROCKET_FIST reads the same keys and passes skilluid to ShowSkillItem
        /// with SkillType.ROCKETFIST. DisplayNaTaNewRocketFistSkill, by contrast, carries no uid
        /// and only leads to DisplayRocketFistSkill.
        /// </summary>
        public void NaTaNewRocketFist(BaseCharacter gameObject, string skilluid)
        {
            if(_gameLayer == null || _gameLayer.isTutorial())
                return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skilluid"] = new Value(skilluid);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_NATA_NEW_ROCKET_FIST;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        // 斯芜使用燃烧技能, 收到消息
        public void SiWaFire(BaseCharacter gameObject, string skilluid)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skilluid"] = new Value(skilluid);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_SIWA_FIRE_RUSH;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// The uid parameter is written under the key skilluid. NOTIFY_CHANGE_SNAKE reads that key
        /// and hands it to QueenFrogCharacter.ChangeSnake.
        /// </summary>
        public void ChangeSnake(QueenFrogCharacter gameObject, string uid)
        {
            if(_gameLayer == null || _gameLayer.isTutorial())
                return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skilluid"] = new Value(uid);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_CHANGE_SNAKE;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        // 孔雀熊跳上跳下
        public void MrKongFly(BaseCharacter gameObject, int condition)
        {
            if(_gameLayer == null || _gameLayer.isTutorial())
                return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["condition"] = new Value(condition);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_MRKONG_FLY;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        // 孔雀熊球形姿态
        public void MrKongRoll(BaseCharacter gameObject)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());

            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            PROTOCOL protocol = PROTOCOL.CMD_MRKONG_ROLL;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        // 匹诺曹技能落地
        public void PinocchioLaunchLand(BaseCharacter gameObject, string skilluid)
        {
            if(_gameLayer == null || _gameLayer.isTutorial())
                return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skilluid"] = new Value(skilluid);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_PINOCCHIO_LAUNCH_LAND;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        // 国王冲刺起火后爆炸
        public void KingNewBlashBoom(BaseCharacter gameObject, string skilluid)
        {
            if (_gameLayer == null || _gameLayer.isTutorial())
            {
                return;
            }

            ValueMap map = new ValueMap();
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            Vector3 position = gameObject.transform.position;
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skilluid"] = new Value(skilluid);

            // 如果使用的是燃烧技能, 还需要发送技能Item的坐标
            map["skill_item_pos_x"] = new Value(0);
            map["skill_item_pos_y"] = new Value(0);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_KING_NEW_BLASH_BOOM;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// Uses the same keys as the other uid-carrying skills. NOTIFY_WUWA_SUMMON_RAIN reads
        /// skilluid and calls ShowSkillItem with SkillType.BURN and no explicit position.
        /// </summary>
        public void WuWaSummonRain(BaseCharacter gameObject, string skilluid)
        {
            if (_gameLayer == null || _gameLayer.isTutorial())
            {
                return;
            }

            ValueMap map = new ValueMap();
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            Vector3 position = gameObject.transform.position;
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skilluid"] = new Value(skilluid);

            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());
            PROTOCOL protocol = PROTOCOL.CMD_WUWA_SUMMON_RAIN;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// type, param1 and param2 are passed through unchanged as int, float and float.
        /// NOTIFY_COUNTER_BUSINESS_CARD reads type back as an ItemType, narrows the params from
        /// double to float and calls CounterTooTwoManBusinessCard.
        /// </summary>
        public void CounterBusinessCard(BaseCharacter gameObject, int type, float param1, float param2)
        {
            if (_gameLayer == null || _gameLayer.isTutorial())
            {
                return;
            }

            ValueMap map = new ValueMap();
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            Vector3 position = gameObject.transform.position;
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());

            map["type"] = new Value(type);
            map["param1"] = new Value(param1);
            map["param2"] = new Value(param2);

            PROTOCOL protocol = PROTOCOL.CMD_COUNTER_BUSINESS_CARD;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        /// <summary>
        /// The payload is identical to CounterBusinessCard; only the protocol differs. The
        /// NOTIFY_COUNTERED_BUSINESS_CARD case routes it to NotifyCounterTooTwoManBusinessCard
        /// instead.
        /// </summary>
        public void NotifyCounterBusinessCard(BaseCharacter gameObject, int type, float param1, float param2)
        {
            if (_gameLayer == null || _gameLayer.isTutorial())
            {
                return;
            }

            ValueMap map = new ValueMap();
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            Vector3 position = gameObject.transform.position;
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());

            map["type"] = new Value(type);
            map["param1"] = new Value(param1);
            map["param2"] = new Value(param2);

            PROTOCOL protocol = PROTOCOL.CMD_COUNTERED_BUSINESS_CARD;
            Singleton<NetManager>.getInstance().sendMessage(protocol, map);
        }

        // 技能被干扰
        public void CounterSkill(BaseCharacter gameObject, int skillType, float skillTime, float speed, string skilluid)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["x"] = new Value(position.x);
            map["y"] = new Value(position.y);
            map["skillid"] = new Value(skillType);
            map["to_userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["from_userid"] = new Value(gameObject.PlayerCtl.UserID);
            map["max_laydown_time"] = new Value(skillTime);
            map["speed"] = new Value(speed);
            map["skilluid"] = new Value(skilluid);

            map["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt()); // 关卡圈数

            PROTOCOL protocol = PROTOCOL.CMD_COUNTER_SKILL;
            Global.g_NetManager().sendMessage(protocol, map);
        }

        // 跳跳龙中断
        public void ChangeJumpUp(BaseCharacter gameObject)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map2 = new ValueMap();

            Vector3 position = gameObject.transform.position;
            map2["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map2["x"] = new Value(position.x);
            map2["y"] = new Value(position.y);
            map2["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());   // 关卡圈数

            Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_QUICK_GET_UP, map2);
        }

        // 条件满足
        public void ConditionMeet(BaseCharacter gameObject, SkillConditions condition)
        {
            if (_gameLayer == null || _gameLayer.isTutorial()) return;

            ValueMap map2 = new ValueMap();
            Vector3 position = gameObject.transform.position;
            map2["userid"] = new Value(gameObject.PlayerCtl.UserID);
            map2["x"] = new Value(position.x);
            map2["y"] = new Value(position.y);
            map2["circle"] = new Value(_gameLayer.PlayerInfo[gameObject.PlayerCtl.UserID]["circleNum"].AsInt());   // 关卡圈数
            map2["condition_id"] = new Value((int)condition);

            Singleton<NetManager>.getInstance().sendMessage(PROTOCOL.CMD_CONDITION_SYNC, map2);

        }


        #region 网络消息相关

        // MARK: //////  : 处理网络消息
        public void NetMessageUpdate()
        {
            // Overflow guard. With more than 10000 entries in the list, it logs the protocol of
            // the newest 2000, walking backwards from the last index, and then calls Debug.Break.
            // For example, with 10500 entries it logs indices 10499 down to 8500. The method then
            // goes on to process the list as usual.
            int count = Global.g_NetManager().MessageSize();
            if (count > 10000)
            {
                for (int i = 0; i < 2000; ++i)
                {
                    int index = count - 1 - i;
                    PROTOCOL tmp = Global.g_NetManager().newMessage(index);
                    Debug.Log("Message_" + index + " = " + tmp);
                }

                Debug.Break();
            }

            // MessageSize() is re-read on every iteration, so entries added or removed during the
            // pass change how far the loop goes. Inside the switch, break moves on to the next
            // index, but return abandons the rest of the list for this call. Handlers return when
            // no GameLayer is set or the target player slot is null. Most of them break, skipping
            // the message, when the user id belongs to an AI player.
            for (int i = 0; i < Global.g_NetManager().MessageSize(); i++)
            {
                // newMessage(i) yields only the protocol at index i. Each case then calls
                // receiveMessage with that protocol to get the payload map. Protocols without a
                // case here are not read at all.
                PROTOCOL protocol_local = Global.g_NetManager().newMessage(i);
                switch (protocol_local)
                {
                    // 连接断开
                    case PROTOCOL.NOTIFY_LOGOUT:
                        {
                            // Logout notices are matched, but receiveMessage is not called for
                            // them, so their payload is never read in this loop.
                            break;
                        }
                    // 手指按压
                    case PROTOCOL.NOTIFY_JUMP:
                        {
                            // When the map has no userid, userid stays 0 and player slot 0 is
                            // used. Messages about AI players are skipped with break. The position
                            // starts from the player's current transform and only x and y are
                            // overwritten, so z is kept. The cases that assign a Vector2 instead
                            // set z to 0.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;

                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid))
                                {
                                    break;
                                }
                            }
                            // A null slot ends the whole pass with return, so the remaining
                            // entries are not visited in this call.
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            Vector3 position1 = _gameLayer.PlayerList[userid].gameObject.transform.position;
                            position1.x = (float)(map["x"].AsDouble());
                            position1.y = (float)(map["y"].AsDouble());
                            int circleNum = map["circle"].AsInt();  // 圈数
                            // This write updates the same circleNum entry that the send methods
                            // read for their outgoing circle field.
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.PlayerList[userid].gameObject.transform.position = position1;
                            // The network press begins only after position and circle are applied,
                            // so it starts from the sender's reported spot.
                            _gameLayer.PlayerList[userid].getCurrentCharacter().jumpController.NetPressBegin();
                            break;
                        }
                    // 技能中断
                    case PROTOCOL.NOTIFY_JUMP_DOWN:
                        {
                            // Uses the same lookup and z-preserving position update as
                            // NOTIFY_JUMP, then forces the current character into
                            // CharacterState.DOWN.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid))
                                {
                                    break;
                                }
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            Vector3 position1 = _gameLayer.PlayerList[userid].gameObject.transform.position;
                            position1.x = (float)(map["x"].AsDouble());
                            position1.y = (float)(map["y"].AsDouble());
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.PlayerList[userid].gameObject.transform.position = position1;
                            _gameLayer.PlayerList[userid].getCurrentCharacter().ChangeState(CharacterState.DOWN);
                            break;
                        }
// 松手
                    case PROTOCOL.NOTIFY_LONG_JUMP_OVER:
                        {
                            // Only ends the network press via NetPressEnd. No position or circle
                            // is read for this message.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid))
                                {
                                    break;
                                }
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            _gameLayer.PlayerList[userid].getCurrentCharacter().jumpController.NetPressEnd();
                            break;
                        }

                    case PROTOCOL.NOTIFY_PASS_PORTAL:
                        {
                            // userid is read directly, with no ContainsKey fallback and no AI
                            // filter. The circle arrives under circle_num rather than circle as in
                            // most other messages. PassPartalResetPos runs before PassPartalByNet.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = map["userid"].AsInt();
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }

                            int circleNum = map["circle_num"].AsInt();
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.PlayerList[userid].getCurrentCharacter().PassPartalResetPos();
                            _gameLayer.PlayerList[userid].getCurrentCharacter().PassPartalByNet();
                        }
                        break;
                    case PROTOCOL.NOTIFY_SYN_POSITION:
                        {
                            // Like the portal case, it reads circle_num and does not filter out AI
                            // players. The new position is a Vector2, so the transform's z becomes
                            // 0.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = map["userid"].AsInt();
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }

                            int circleNum = map["circle_num"].AsInt();
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                        }
                        break;

                    case PROTOCOL.NOTIFY_REACH_FINISH_LINE: // 跑完了
                        {
                            // There is no AI filter here either.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = map["userid"].AsInt();
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            // RunOver is set on both the real and the current character.
                            // NOTIFY_DELEGATE checks either flag to leave finished players out of
                            // OffLine.
                            _gameLayer.PlayerList[userid].getRealCharacter().RunOver = true;
                            _gameLayer.PlayerList[userid].getCurrentCharacter().RunOver = true;
                        }
                        break;
                    case PROTOCOL.NOTIFY_ADD_SPEED:
                        {
                            // Only raises SkillCommandUpdate on the current character. Apart from
                            // userid, the payload's fields are not read.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid))
                                {
                                    break;
                                }
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            _gameLayer.PlayerList[userid].getCurrentCharacter().SkillCommandUpdate = true;
                        }
                        break;
                    case PROTOCOL.NOTIFY_USE_ITEM:
                        {
                            // The sender's position is applied only for a remote human player:
                            // isOtherPlayer is false for the local player's own echo and for AI
                            // players. Example: if the local user is 5 and the message carries
                            // userid 7 (not an AI), player 7 moves to x,y; a message carrying
                            // userid 5 leaves player 5 where it is. The circle is updated in every
                            // case before ShowItem replays the item with its uid, target and
                            // dice_num.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = map["userid"].AsInt();
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            ItemType type = (ItemType)map["type"].AsInt();
                            string itemUID = map["itemid"].AsString();
                            int target_userid = map["target_userid"].AsInt();


                            int dice_num = map["dice_num"].AsInt(); // 摇到的点数

                            // GetLocalPlayer() is dereferenced here, so a local player must exist
                            // whenever this message arrives.
                            bool isOtherPlayer = (userid != _gameLayer.GetLocalPlayer().UserID);

                            if (_gameLayer.IsPlayerAI(userid))
                            {
                                isOtherPlayer = false;
                            }
                            if (isOtherPlayer)
                            {
                                double x = map["x"].AsDouble();
                                double y = map["y"].AsDouble();
                                _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            }

                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.ShowItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), type, itemUID, target_userid, dice_num);
                        }
                        break;
                    case PROTOCOL.NOTIFY_COUNTER_ITEM:
                        {
                            // After moving the countering player and the item, itemCountered is
                            // reported to the local player's character and then to every AI
                            // player's character. Finally, NotifyCounterItem runs on the
                            // countering player's own character. The item is moved only when
                            // GetItem finds one with that uid.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }

                            ItemType type = (ItemType)map["type"].AsInt();
                            string itemUID = map["itemid"].AsString();
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);

                            // 干扰后的道具位置
                            double item_x = map["item_x"].AsDouble();
                            double item_y = map["item_y"].AsDouble();
                            TriggerObject item = _gameLayer.GetItem(itemUID);
                            if (item != null)
                            {
                                item.transform.position = new Vector2((float)item_x, (float)item_y);
                            }
                            // The local player's character is told first, whichever userid the
                            // message carries, because the countered item may belong to it.
                            _gameLayer.GetLocalPlayer().getCurrentCharacter().itemCountered(userid, itemUID, type);
                            // 主机，Ａｉ也需要处理
                            var aiList = _gameLayer.GetAIPlayerList();
                            if (aiList.Count > 0)
                            {
                                foreach (var player in aiList)
                                {
                                    player.getCurrentCharacter().itemCountered(userid, itemUID, type);
                                }
                            }
                            _gameLayer.PlayerList[userid].getCurrentCharacter().NotifyCounterItem(type, itemUID);
                        }
                        break;
                    case PROTOCOL.NOTIFY_JINDOUCLOUUD_SYS_POSITION:
                        {
                            // Applies position and circle only. An AI userid is skipped and a
                            // missing userid falls back to slot 0.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }

                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;

                    case PROTOCOL.NOTIFY_KING_NEW_BLASH_BOOM:
                        {
                            // skill_item_pos_x/y are read into a fresh Vector3 whose z is 0, and
                            // that vector is passed as the position to ShowSkillItem with
                            // SkillType.BURN. The circle is written after the item is shown.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);

                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            string skillUID = map["skilluid"].AsString();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);

                            // 如果使用的是燃烧技能, 还需要发送技能Item的坐标
                            Vector3 pos = new Vector3();
                            pos.x = (float)map["skill_item_pos_x"].AsDouble();
                            pos.y = (float)map["skill_item_pos_y"].AsDouble();
                            _gameLayer.ShowSkillItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), SkillType.BURN, skillUID, pos);
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                    case PROTOCOL.NOTIFY_WUWA_SUMMON_RAIN:
                        {
                            // Calls ShowSkillItem with SkillType.BURN, as the King case does, but
                            // without a position argument.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            string skillUID = map["skilluid"].AsString();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);

                            _gameLayer.ShowSkillItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), SkillType.BURN, skillUID);
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                    case PROTOCOL.NOTIFY_MRKONG_FLY:
                        {
                            // Writes condition to UpOrDown on the current character through an
                            // as-cast to MrKongCharacter. This case therefore expects that player
                            // to be a MrKongCharacter at that moment.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);

                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            int condition = map["condition"].AsInt();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            (_gameLayer.PlayerList[userid].getCurrentCharacter() as MrKongCharacter).UpOrDown = condition;
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                    case PROTOCOL.NOTIFY_MRKONG_ROLL:
                        {
                            // Here the circle is written before the move. Then the current
                            // character's jumpController is cast to MrKongJumpController and
                            // RollButtonPress is called.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            (_gameLayer.PlayerList[userid].getCurrentCharacter().jumpController as MrKongJumpController).RollButtonPress();
                        }
                        break;
                    case PROTOCOL.NOTIFY_PINOCCHIO_LAUNCH_LAND:
                        {
                            // Shows the landing through ShowSkillItem with SkillType.PKILL and the
                            // received uid.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            string skillUID = map["skilluid"].AsString();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            _gameLayer.ShowSkillItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), SkillType.PKILL, skillUID);
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;

                    case PROTOCOL.NOTIFY_NETA_SLAP:
                        {
                            // Two effects run in this order: DisplayNataSlap on the current
                            // character's skillController, cast to NaTaNewSkillController; then a
                            // SLAP skill item with the received uid.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            string skillUID = map["skilluid"].AsString();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            (_gameLayer.PlayerList[userid].getCurrentCharacter().skillController as NaTaNewSkillController).DisplayNataSlap();
                            _gameLayer.ShowSkillItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), SkillType.SLAP, skillUID);
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                case PROTOCOL.NOTIFY_NATA_NEW_ROCKET_FIST:
                {
                    // Calls ShowSkillItem with SkillType.ROCKETFIST for the current character.
                    // Unlike NOTIFY_DISPLAY_ROCKET_FIST_SKILL, no controller cast is involved.
                    ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                    if (_gameLayer == null)
                    {
                        return;
                    }
                    int userid = 0;
                    if (map.ContainsKey("userid"))
                    {
                        userid = map["userid"].AsInt();
                        if (_gameLayer.IsPlayerAI(userid)) break;
                    }
                    if (_gameLayer.PlayerList[userid] == null)
                    {
                        return;
                    }
                    double x = map["x"].AsDouble();
                    double y = map["y"].AsDouble();
                    string skillUID = map["skilluid"].AsString();
                    _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                    _gameLayer.ShowSkillItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), SkillType.ROCKETFIST, skillUID);
                    int circleNum = map["circle"].AsInt();  // 圈数
                    _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                }
                    break;
                case PROTOCOL.NOTIFY_SIWA_FIRE_PUSH:
                {
                    // Moves the player, then calls ShowSkillItem with SkillType.FIRE and the
                    // received uid.
                    ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                    if (_gameLayer == null)
                    {
                        return;
                    }
                    int userid = 0;
                    if (map.ContainsKey("userid"))
                    {
                        userid = map["userid"].AsInt();
                        if (_gameLayer.IsPlayerAI(userid)) break;
                    }
                    if (_gameLayer.PlayerList[userid] == null)
                    {
                        return;
                    }
                    double x = map["x"].AsDouble();
                    double y = map["y"].AsDouble();
                    string skillUID = map["skilluid"].AsString();
                    _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                    _gameLayer.ShowSkillItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), SkillType.FIRE, skillUID);
                    int circleNum = map["circle"].AsInt();  // 圈数
                    _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                }
                        break;

                    case PROTOCOL.NOTIFY_CHANGE_SNAKE:
                        {
                            // Casts the current character to QueenFrogCharacter and calls
                            // ChangeSnake with the received uid, so the player is expected to be
                            // that character type.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            string skillUID = map["skilluid"].AsString();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            (_gameLayer.PlayerList[userid].getCurrentCharacter() as QueenFrogCharacter).ChangeSnake(skillUID);
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
		    // 观察使用技能
		    case PROTOCOL.NOTIFY_DISPLAY_SKILL:
			    {
				    // DisplaySkill is called on the real character's skill controller, not the
				    // current character's.
				    ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
				    if (_gameLayer == null)
				    {
					    return;
				    }
				    int userid = 0;
				    if (map.ContainsKey("userid"))
				    {
					    userid = map["userid"].AsInt();
					    if (_gameLayer.IsPlayerAI(userid)) break;
				    }
				    if (_gameLayer.PlayerList[userid] == null)
				    {
					    return;
				    }
				    double x = map["x"].AsDouble();
				    double y = map["y"].AsDouble();
				    _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
				    _gameLayer.PlayerList[userid].getRealCharacter().skillController.DisplaySkill();

				    int circleNum = map["circle"].AsInt();  // 圈数
				    _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
			    }
			    break;
		    case PROTOCOL.NOTIFY_DISPLAY_WUKONG_SKILL:
			    {
				    // DisplaySkill runs on the real character first. Only then is dog_type cast to
				    // DogType and stored on the real character, cast to WuKongCharacter.
				    ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
				    if (_gameLayer == null)
				    {
					    return;
				    }
				    int userid = 0;
				    if (map.ContainsKey("userid"))
				    {
					    userid = map["userid"].AsInt();
					    if (_gameLayer.IsPlayerAI(userid)) break;
				    }
				    if (_gameLayer.PlayerList[userid] == null)
				    {
					    return;
				    }
				    double x = map["x"].AsDouble();
				    double y = map["y"].AsDouble();
				    int dogType = map["dog_type"].AsInt();
				    _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
				    _gameLayer.PlayerList[userid].getRealCharacter().skillController.DisplaySkill();

				    WuKongCharacter wukong = _gameLayer.PlayerList[userid].getRealCharacter() as WuKongCharacter;
				    wukong.DogType = (DogType)dogType;

				    int circleNum = map["circle"].AsInt();  // 圈数
				    _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
			    }
			    break;
		    case PROTOCOL.NOTIFY_DISPLAY_LIJING_SKILL:
			    {
				    // range_type is cast straight to SkillType for ShowSkillItem. The display call
				    // goes through the real character, while the skill item is shown for the
				    // current character.
				    ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
				    if (_gameLayer == null)
				    {
					    return;
				    }
				    int userid = 0;
				    if (map.ContainsKey("userid"))
				    {
					    userid = map["userid"].AsInt();
					    if (_gameLayer.IsPlayerAI(userid)) break;
				    }
				    if (_gameLayer.PlayerList[userid] == null)
				    {
					    return;
				    }
				    double x = map["x"].AsDouble();
				    double y = map["y"].AsDouble();
				    int rangeType = map["range_type"].AsInt();
				    string skilluid = map["skilluid"].AsString();
				    _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
				    _gameLayer.PlayerList[userid].getRealCharacter().skillController.DisplaySkill();
				    _gameLayer.ShowSkillItem(_gameLayer.PlayerList[userid].getCurrentCharacter(), (SkillType)rangeType, skilluid);
				    int circleNum = map["circle"].AsInt();  // 圈数
				    _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
			    }
			    break;

		    case PROTOCOL.NOTIFY_DISPLAY_PINOCCHIO_SKILL:
			    {
				    // Unlike the other display cases, DisplaySkill is called on the current
				    // character's skill controller.
				    ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
				    if (_gameLayer == null)
				    {
					    return;
				    }
				    int userid = 0;
				    if (map.ContainsKey("userid"))
				    {
					    userid = map["userid"].AsInt();
					    if (_gameLayer.IsPlayerAI(userid)) break;
				    }
				    if (_gameLayer.PlayerList[userid] == null)
				    {
					    return;
				    }
				    double x = map["x"].AsDouble();
				    double y = map["y"].AsDouble();
				    double distance = map["launch_sky_time"].AsDouble();

				    _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
				    _gameLayer.PlayerList[userid].getCurrentCharacter().skillController.DisplaySkill();

				    int circleNum = map["circle"].AsInt();  // 圈数
				    _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
			    }
			    break;

                    case PROTOCOL.NOTIFY_DISPLAY_ROCKET_FIST_SKILL:
                        {
                            // Casts the real character's skillController to NaTaNewSkillController
                            // and calls DisplayRocketFistSkill.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            (_gameLayer.PlayerList[userid].getRealCharacter().skillController as NaTaNewSkillController).DisplayRocketFistSkill();

                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                    // 跳跳龙中断
                    case PROTOCOL.NOTIFY_QUICK_GET_UP:
                        {
                            // Moves the player with a Vector2 (z becomes 0), then calls
                            // ChangeJumpUp on its current character.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            _gameLayer.PlayerList[userid].getCurrentCharacter().ChangeJumpUp();

                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                    // 条件满足
                    case PROTOCOL.NOTIFY_CONDITION_SYNC:
                        {
                            // condition_id is cast back to SkillConditions and passed to
                            // ConditionMeet on the current character.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            int conditionId = map["condition_id"].AsInt();
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            _gameLayer.PlayerList[userid].getCurrentCharacter().ConditionMeet((SkillConditions)conditionId);

                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                    case PROTOCOL.NOTIFY_COUNTER_SKILL:
                        {
                            // The target is taken from to_userid rather than userid. skilluid is
                            // split on '_' and its second token parsed as an int; for example, a
                            // uid of "3_42" gives allTouchID 42. A uid with no '_' makes tokens[1]
                            // throw, and a non-numeric second token makes int.Parse throw.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("to_userid"))
                            {
                                userid = map["to_userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            string[] tokens = map["skilluid"].AsString().Split('_');
                            int allTouchID = int.Parse(tokens[1]);
                            SkillType skillType = (SkillType)map["skillid"].AsInt();
                            double x = map["x"].AsDouble();
                            double y = map["y"].AsDouble();
                            double laydown_time = map["max_laydown_time"].AsDouble();
                            double speed = map["speed"].AsDouble();

                            // 可能是本地玩家干扰AI, AI那边也要处理允许干扰
                            _gameLayer.GetLocalPlayer().getCurrentCharacter().skillCountered(userid, allTouchID, skillType);
                            // 主机，Ａｉ也需要处理
                            var aiList = _gameLayer.GetAIPlayerList();
                            // Every AI player's character also gets skillCountered with the same
                            // arguments, after the local player's character.
                            if (aiList.Count > 0)
                            {
                                foreach (var player in aiList)
                                {
                                    player.getCurrentCharacter().skillCountered(userid, allTouchID, skillType);
                                }
                            }
                            // The target player is moved only after all skillCountered calls.
                            // NotifyCounterSkill receives the full original uid string, not the
                            // parsed number.
                            _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            _gameLayer.PlayerList[userid].getCurrentCharacter().NotifyCounterSkill(skillType, (float)laydown_time, (float)speed, map["skilluid"].AsString());

                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);
                        }
                        break;
                    case PROTOCOL.NOTIFY_DELEGATE:
                        {
                            // host_userid applies to every entry, and each element of the player
                            // vector is a map holding old_userid and new_userid. Entries whose old
                            // player has RunOver set on either its current or real character are
                            // skipped. The rest go to GameLayer.OffLine(old, new, host). No AI
                            // filter is applied here.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int host_userid = map["host_userid"].AsInt();
                            ValueVector players = map["player"].AsValueVector();

                            foreach (Value player in players)
                            {
                                int old_userid = player.AsValueMap()["old_userid"].AsInt();
                                if (_gameLayer.PlayerList[old_userid].getCurrentCharacter().RunOver ||
                                    _gameLayer.PlayerList[old_userid].getRealCharacter().RunOver)
                                {
                                    continue;
                                }
                                int new_userid = player.AsValueMap()["new_userid"].AsInt();
                                _gameLayer.OffLine(old_userid, new_userid, host_userid);
                            }
                        }
                        break;
                    // 梦中取剑
                    case PROTOCOL.NOTIFY_CATCH_SWORD_END:
                        {
                            // Uses the same z-preserving move as NOTIFY_JUMP. HuangFeiHongTalk on
                            // the player is checked for null before AnimationEnd is called.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = 0;
                            if (map.ContainsKey("userid"))
                            {
                                userid = map["userid"].AsInt();
                                if (_gameLayer.IsPlayerAI(userid)) break;
                            }
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            Vector3 position1 = _gameLayer.PlayerList[userid].gameObject.transform.position;
                            position1.x = (float)(map["x"].AsDouble());
                            position1.y = (float)(map["y"].AsDouble());
                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.PlayerList[userid].gameObject.transform.position = position1;
                            // 梦中取剑技能时间结束了
                            if (_gameLayer.PlayerList[userid].HuangFeiHongTalk != null)
                            {
                                _gameLayer.PlayerList[userid].HuangFeiHongTalk.AnimationEnd();
                            }
                        }
                        break;
                    // 有人放商务名片干扰
                    case PROTOCOL.NOTIFY_COUNTER_BUSINESS_CARD:
                        {
                            // Follows the same position rule as NOTIFY_USE_ITEM: only a remote
                            // human player is moved, while the local echo and AI players keep
                            // their positions. The circle is always updated, and then
                            // CounterTooTwoManBusinessCard gets type, param1 and param2.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = map["userid"].AsInt();
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            ItemType type = (ItemType)map["type"].AsInt();
                            float param1 = (float)map["param1"].AsDouble();
                            float param2 = (float)map["param2"].AsDouble();

                            bool isOtherPlayer = (userid != _gameLayer.GetLocalPlayer().UserID);

                            if (_gameLayer.IsPlayerAI(userid))
                            {
                                isOtherPlayer = false;
                            }
                            if (isOtherPlayer)
                            {
                                double x = map["x"].AsDouble();
                                double y = map["y"].AsDouble();
                                _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            }

                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.PlayerList[userid].getCurrentCharacter().CounterTooTwoManBusinessCard(type, param1, param2);
                        }
                        break;
                    // 有人放商务名片干扰
                    case PROTOCOL.NOTIFY_COUNTERED_BUSINESS_CARD:
                        {
                            // Mirrors the case above, with the same position rule, but ends in
                            // NotifyCounterTooTwoManBusinessCard.
                            ValueMap map = Global.g_NetManager().receiveMessage(protocol_local);
                            if (_gameLayer == null)
                            {
                                return;
                            }
                            int userid = map["userid"].AsInt();
                            if (_gameLayer.PlayerList[userid] == null)
                            {
                                return;
                            }
                            ItemType type = (ItemType)map["type"].AsInt();
                            float param1 = (float)map["param1"].AsDouble();
                            float param2 = (float)map["param2"].AsDouble();

                            bool isOtherPlayer = (userid != _gameLayer.GetLocalPlayer().UserID);

                            if (_gameLayer.IsPlayerAI(userid))
                            {
                                isOtherPlayer = false;
                            }
                            if (isOtherPlayer)
                            {
                                double x = map["x"].AsDouble();
                                double y = map["y"].AsDouble();
                                _gameLayer.PlayerList[userid].transform.position = new Vector2((float)x, (float)y);
                            }

                            int circleNum = map["circle"].AsInt();  // 圈数
                            _gameLayer.PlayerInfo[userid]["circleNum"] = new Value(circleNum);

                            _gameLayer.PlayerList[userid].getCurrentCharacter().NotifyCounterTooTwoManBusinessCard(type, param1, param2);
                        }
                        break;
                    // These command protocols are read with receiveMessage and their payload is
                    // discarded, so no handler acts on them here.
                    case PROTOCOL.CMD_USE_ITEM:
                    case PROTOCOL.CMD_COUNTER_ITEM:
                    case PROTOCOL.CMD_JUMP:
                    case PROTOCOL.CMD_LONG_JUMP:
                    case PROTOCOL.CMD_LONG_JUMP_OVER:
                    case PROTOCOL.CMD_ADD_SPEED:
                    case PROTOCOL.CMD_USE_SKILL:
                    case PROTOCOL.CMD_PITFALL:
                    case PROTOCOL.CMD_ATTACKED:
                    case PROTOCOL.CMD_JUMP_DOWN:
                    case PROTOCOL.CMD_COUNTER_SKILL:
                    case PROTOCOL.CMD_NETA_SLAP:
                    case PROTOCOL.CMD_DISPLAY_SKILL:
                    case PROTOCOL.CMD_DISPLAY_WUKONG_SKILL:
                    case PROTOCOL.CMD_DISPLAY_LIJING_SKILL:
                    case PROTOCOL.CMD_CHANGE_SNAKE:
                    case PROTOCOL.CMD_QUICK_GET_UP:
                    case PROTOCOL.CMD_CONDITION_SYNC:
                    case PROTOCOL.CMD_DISPLAY_PINOCCHIO_SKILL:
                    case PROTOCOL.CMD_POWER_REDUCE:
                    case PROTOCOL.CMD_MRKONG_FLY:
                    case PROTOCOL.CMD_PINOCCHIO_LAUNCH_LAND:
                    case PROTOCOL.CMD_KING_NEW_BLASH_BOOM:
                    case PROTOCOL.CMD_PASS_PORTAL:
                    case PROTOCOL.CMD_MRKONG_ROLL:
                    case PROTOCOL.CMD_COUNTER_BUSINESS_CARD:
                    case PROTOCOL.CMD_COUNTERED_BUSINESS_CARD:
                        Global.g_NetManager().receiveMessage(protocol_local);
                        break;
                }
            }
        }
        #endregion
	}
}
