/*
 * Defines the numeric message codes carried by a protobuf-net enum, one member per code, each with
 * an explicit wire number in its ProtoEnum attribute. Serialization uses only these numbers, so
 * the order in which members are declared does not affect anything on the wire. The codes fall
 * into blocks by thousands: 1xxx through 15xxx, one stray 20001, four negative GM_ values and
 * three small 1xx CMD_GATE_ values. Only inside the 5001–5070 block do names follow a strict
 * numeric pattern: each odd value is a CMD_ name and the next even value is a NOTIFY_ name.
 */
namespace pb
{
	/// <summary>
	/// The contract Name only labels the enum in schema output. The underlying type is int, so
	/// every value here, negative ones included, fits. No member has the value 0. This means a
	/// PROTOCOL field that was never assigned, or default(PROTOCOL), holds a number that names no
	/// code.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"PROTOCOL")]
	public enum PROTOCOL
	{
			
		/// <summary>
		/// Each ProtoEnum Value repeats the constant assigned on the next line, and the two must
		/// stay equal. The number, not the name, is what gets serialized. For example, 1001 is
		/// written as the varint bytes 0xE9 0x07: 1001 = 7×128 + 105, so the first byte is 105 with
		/// the continuation bit set, and the second byte is 7.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_HEART", Value=1001)]
		CMD_HEART = 1001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SERVER_TIME", Value=1002)]
		CMD_SERVER_TIME = 1002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REGISTER", Value=2001)]
		CMD_REGISTER = 2001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_LOGIN", Value=2002)]
		CMD_LOGIN = 2002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_REPEATED_LOGIN", Value=2003)]
		NOTIFY_REPEATED_LOGIN = 2003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_LOGOUT", Value=2004)]
		NOTIFY_LOGOUT = 2004,
			
		/// <summary>
		/// 20001 is declared among the 2xxx codes but lies outside every other block numerically.
		/// Because each value is explicit, its place in the list changes nothing. Being above
		/// 16383, it needs three varint bytes where the 1xxx–15xxx codes need two.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ERATING_CHECK", Value=20001)]
		CMD_ERATING_CHECK = 20001,
			
		/// <summary>
		/// The 3xxx run is contiguous from 3001 to 3007 and contains only CMD_ names.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SELF_INFO", Value=3001)]
		CMD_SELF_INFO = 3001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ALTER_NICKNAME", Value=3002)]
		CMD_ALTER_NICKNAME = 3002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ROLE_LIST", Value=3003)]
		CMD_ROLE_LIST = 3003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ROLE_LEVEL_UP", Value=3004)]
		CMD_ROLE_LEVEL_UP = 3004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ROLE_UNLOCK", Value=3005)]
		CMD_ROLE_UNLOCK = 3005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_RANKING", Value=3006)]
		CMD_RANKING = 3006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_PLATFORM", Value=3007)]
		CMD_PLATFORM = 3007,
			
		/// <summary>
		/// In the 4001–4013 run, CMD_ and NOTIFY_ names are mixed with no odd/even rule: 4001
		/// through 4003 are all CMD_, and 4012 and 4013 are both NOTIFY_. A code's direction
		/// therefore cannot be inferred from its number in this block.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_CHOOSE_ROLE", Value=4001)]
		CMD_CHOOSE_ROLE = 4001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_MATCHING_COMPETE", Value=4002)]
		CMD_MATCHING_COMPETE = 4002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_MATCHING_CANCEL", Value=4003)]
		CMD_MATCHING_CANCEL = 4003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_MATCHING_OK", Value=4004)]
		NOTIFY_MATCHING_OK = 4004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_LOADING_OK", Value=4005)]
		CMD_LOADING_OK = 4005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_WAIT_TIMEOUT", Value=4006)]
		CMD_WAIT_TIMEOUT = 4006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_READY_GO", Value=4007)]
		NOTIFY_READY_GO = 4007,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_EXIT_RUN", Value=4008)]
		CMD_EXIT_RUN = 4008,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_EXIT_RUN", Value=4009)]
		NOTIFY_EXIT_RUN = 4009,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REACH_FINISH_LINE", Value=4010)]
		CMD_REACH_FINISH_LINE = 4010,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_REACH_FINISH_LINE", Value=4011)]
		NOTIFY_REACH_FINISH_LINE = 4011,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_SETTLE", Value=4012)]
		NOTIFY_SETTLE = 4012,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DELEGATE", Value=4013)]
		NOTIFY_DELEGATE = 4013,
			
		/// <summary>
		/// From here to 5070, each odd value is a CMD_ name and the following even value is the
		/// matching NOTIFY_ name. Trace: CMD_JUMP 5005 is followed by NOTIFY_JUMP 5006. 5005 =
		/// 39×128 + 13, so it is sent as the bytes 0x8D 0x27. Code that tells the two directions
		/// apart by parity holds only within this range.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_USE_ITEM", Value=5001)]
		CMD_USE_ITEM = 5001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_USE_ITEM", Value=5002)]
		NOTIFY_USE_ITEM = 5002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_COUNTER_ITEM", Value=5003)]
		CMD_COUNTER_ITEM = 5003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_COUNTER_ITEM", Value=5004)]
		NOTIFY_COUNTER_ITEM = 5004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_JUMP", Value=5005)]
		CMD_JUMP = 5005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_JUMP", Value=5006)]
		NOTIFY_JUMP = 5006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_LONG_JUMP", Value=5007)]
		CMD_LONG_JUMP = 5007,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_LONG_JUMP", Value=5008)]
		NOTIFY_LONG_JUMP = 5008,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_LONG_JUMP_OVER", Value=5009)]
		CMD_LONG_JUMP_OVER = 5009,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_LONG_JUMP_OVER", Value=5010)]
		NOTIFY_LONG_JUMP_OVER = 5010,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ADD_SPEED", Value=5011)]
		CMD_ADD_SPEED = 5011,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_ADD_SPEED", Value=5012)]
		NOTIFY_ADD_SPEED = 5012,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_USE_SKILL", Value=5013)]
		CMD_USE_SKILL = 5013,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_USE_SKILL", Value=5014)]
		NOTIFY_USE_SKILL = 5014,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_PITFALL", Value=5015)]
		CMD_PITFALL = 5015,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_PITFALL", Value=5016)]
		NOTIFY_PITFALL = 5016,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ATTACKED", Value=5017)]
		CMD_ATTACKED = 5017,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_ATTACKED", Value=5018)]
		NOTIFY_ATTACKED = 5018,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_JUMP_DOWN", Value=5019)]
		CMD_JUMP_DOWN = 5019,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_JUMP_DOWN", Value=5020)]
		NOTIFY_JUMP_DOWN = 5020,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_COUNTER_SKILL", Value=5021)]
		CMD_COUNTER_SKILL = 5021,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_COUNTER_SKILL", Value=5022)]
		NOTIFY_COUNTER_SKILL = 5022,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_NETA_SLAP", Value=5023)]
		CMD_NETA_SLAP = 5023,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_NETA_SLAP", Value=5024)]
		NOTIFY_NETA_SLAP = 5024,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DISPLAY_SKILL", Value=5025)]
		CMD_DISPLAY_SKILL = 5025,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DISPLAY_SKILL", Value=5026)]
		NOTIFY_DISPLAY_SKILL = 5026,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DISPLAY_WUKONG_SKILL", Value=5027)]
		CMD_DISPLAY_WUKONG_SKILL = 5027,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DISPLAY_WUKONG_SKILL", Value=5028)]
		NOTIFY_DISPLAY_WUKONG_SKILL = 5028,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DISPLAY_LIJING_SKILL", Value=5029)]
		CMD_DISPLAY_LIJING_SKILL = 5029,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DISPLAY_LIJING_SKILL", Value=5030)]
		NOTIFY_DISPLAY_LIJING_SKILL = 5030,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_CHANGE_SNAKE", Value=5031)]
		CMD_CHANGE_SNAKE = 5031,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_CHANGE_SNAKE", Value=5032)]
		NOTIFY_CHANGE_SNAKE = 5032,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_QUICK_GET_UP", Value=5033)]
		CMD_QUICK_GET_UP = 5033,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_QUICK_GET_UP", Value=5034)]
		NOTIFY_QUICK_GET_UP = 5034,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_CONDITION_SYNC", Value=5035)]
		CMD_CONDITION_SYNC = 5035,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_CONDITION_SYNC", Value=5036)]
		NOTIFY_CONDITION_SYNC = 5036,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DISPLAY_PINOCCHIO_SKILL", Value=5037)]
		CMD_DISPLAY_PINOCCHIO_SKILL = 5037,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DISPLAY_PINOCCHIO_SKILL", Value=5038)]
		NOTIFY_DISPLAY_PINOCCHIO_SKILL = 5038,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_POWER_REDUCE", Value=5039)]
		CMD_POWER_REDUCE = 5039,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_POWER_REDUCE", Value=5040)]
		NOTIFY_POWER_REDUCE = 5040,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_MRKONG_FLY", Value=5041)]
		CMD_MRKONG_FLY = 5041,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_MRKONG_FLY", Value=5042)]
		NOTIFY_MRKONG_FLY = 5042,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_PINOCCHIO_LAUNCH_LAND", Value=5043)]
		CMD_PINOCCHIO_LAUNCH_LAND = 5043,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_PINOCCHIO_LAUNCH_LAND", Value=5044)]
		NOTIFY_PINOCCHIO_LAUNCH_LAND = 5044,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_KING_NEW_BLASH_BOOM", Value=5045)]
		CMD_KING_NEW_BLASH_BOOM = 5045,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_KING_NEW_BLASH_BOOM", Value=5046)]
		NOTIFY_KING_NEW_BLASH_BOOM = 5046,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_PASS_PORTAL", Value=5047)]
		CMD_PASS_PORTAL = 5047,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_PASS_PORTAL", Value=5048)]
		NOTIFY_PASS_PORTAL = 5048,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_MRKONG_ROLL", Value=5049)]
		CMD_MRKONG_ROLL = 5049,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_MRKONG_ROLL", Value=5050)]
		NOTIFY_MRKONG_ROLL = 5050,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_JINDOUCLOUUD_SYS_POSITION", Value=5051)]
		CMD_JINDOUCLOUUD_SYS_POSITION = 5051,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_JINDOUCLOUUD_SYS_POSITION", Value=5052)]
		NOTIFY_JINDOUCLOUUD_SYS_POSITION = 5052,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_HUANGFEIHONG_TALK_END", Value=5053)]
		CMD_HUANGFEIHONG_TALK_END = 5053,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_HUANGFEIHONG_TALK_END", Value=5054)]
		NOTIFY_HUANGFEIHONG_TALK_END = 5054,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_CATCH_SWORD_END", Value=5055)]
		CMD_CATCH_SWORD_END = 5055,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_CATCH_SWORD_END", Value=5056)]
		NOTIFY_CATCH_SWORD_END = 5056,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_WUWA_SUMMON_RAIN", Value=5057)]
		CMD_WUWA_SUMMON_RAIN = 5057,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_WUWA_SUMMON_RAIN", Value=5058)]
		NOTIFY_WUWA_SUMMON_RAIN = 5058,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SIWA_FIRE_RUSH", Value=5059)]
		CMD_SIWA_FIRE_RUSH = 5059,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_SIWA_FIRE_PUSH", Value=5060)]
		NOTIFY_SIWA_FIRE_PUSH = 5060,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SYN_POSITION", Value=5061)]
		CMD_SYN_POSITION = 5061,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_SYN_POSITION", Value=5062)]
		NOTIFY_SYN_POSITION = 5062,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_NATA_NEW_ROCKET_FIST", Value=5063)]
		CMD_NATA_NEW_ROCKET_FIST = 5063,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_NATA_NEW_ROCKET_FIST", Value=5064)]
		NOTIFY_NATA_NEW_ROCKET_FIST = 5064,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DISPLAY_ROCKET_FIST_SKILL", Value=5065)]
		CMD_DISPLAY_ROCKET_FIST_SKILL = 5065,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DISPLAY_ROCKET_FIST_SKILL", Value=5066)]
		NOTIFY_DISPLAY_ROCKET_FIST_SKILL = 5066,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_COUNTER_BUSINESS_CARD", Value=5067)]
		CMD_COUNTER_BUSINESS_CARD = 5067,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_COUNTER_BUSINESS_CARD", Value=5068)]
		NOTIFY_COUNTER_BUSINESS_CARD = 5068,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_COUNTERED_BUSINESS_CARD", Value=5069)]
		CMD_COUNTERED_BUSINESS_CARD = 5069,
			
		/// <summary>
		/// 5070 is the highest value in the 5xxx block, and the odd/even pairing described above
		/// runs unbroken from 5001 up to here.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_COUNTERED_BUSINESS_CARD", Value=5070)]
		NOTIFY_COUNTERED_BUSINESS_CARD = 5070,
			
		/// <summary>
		/// The 6xxx run covers 6001 to 6007 with a single NOTIFY_ name at 6003. The rest are CMD_
		/// names.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_MAIL_LIST", Value=6001)]
		CMD_MAIL_LIST = 6001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SEND_MAIL", Value=6002)]
		CMD_SEND_MAIL = 6002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_NEW_MAIL", Value=6003)]
		NOTIFY_NEW_MAIL = 6003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_READ_MAIL", Value=6004)]
		CMD_READ_MAIL = 6004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REMOVE_MAIL", Value=6005)]
		CMD_REMOVE_MAIL = 6005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_MAIL_ATTACHMENT", Value=6006)]
		CMD_GET_MAIL_ATTACHMENT = 6006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_MAIL_RED_BONUS", Value=6007)]
		CMD_GET_MAIL_RED_BONUS = 6007,
			
		/// <summary>
		/// The 7xxx run covers 7001 to 7009. NOTIFY_ names sit at 7003, 7006 and 7009, each
		/// directly after the CMD_ value with the matching suffix.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SEARCH_FRIEND", Value=7001)]
		CMD_SEARCH_FRIEND = 7001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SEND_FRIEND_APPLICATION", Value=7002)]
		CMD_SEND_FRIEND_APPLICATION = 7002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_SEND_FRIEND_APPLICATION", Value=7003)]
		NOTIFY_SEND_FRIEND_APPLICATION = 7003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_FRIEND_APPLICATION_LIST", Value=7004)]
		CMD_FRIEND_APPLICATION_LIST = 7004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DEAL_FRIEND_APPLICATION", Value=7005)]
		CMD_DEAL_FRIEND_APPLICATION = 7005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DEAL_FRIEND_APPLICATION", Value=7006)]
		NOTIFY_DEAL_FRIEND_APPLICATION = 7006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_FRIEND_LIST", Value=7007)]
		CMD_FRIEND_LIST = 7007,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REMOVE_FRIEND", Value=7008)]
		CMD_REMOVE_FRIEND = 7008,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_REMOVE_FRIEND", Value=7009)]
		NOTIFY_REMOVE_FRIEND = 7009,
			
		/// <summary>
		/// The 8xxx run has four CMD_ codes, 8001 to 8004, and no NOTIFY_ code.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SEND_BARRAGE", Value=8001)]
		CMD_SEND_BARRAGE = 8001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_BARRAGE_LIST", Value=8002)]
		CMD_GET_BARRAGE_LIST = 8002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_RED_BONUS_LIST", Value=8003)]
		CMD_GET_RED_BONUS_LIST = 8003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_COLLECT_RED_BONUS", Value=8004)]
		CMD_COLLECT_RED_BONUS = 8004,
			
		/// <summary>
		/// The 9xxx block is not declared in numeric order: 9022 appears after 9004, and 9021 after
		/// 9013. Its highest value is therefore 9022, not the last one listed. Before adding a code
		/// here, check the whole block for an unused number rather than the neighbouring lines. C#
		/// accepts two members with the same value, which would silently make them aliases of one
		/// code.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_CAREER_LIST", Value=9001)]
		CMD_CAREER_LIST = 9001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REACH_CAREER", Value=9002)]
		CMD_REACH_CAREER = 9002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_REACH_CAREER", Value=9003)]
		NOTIFY_REACH_CAREER = 9003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_CAREER_REWARD", Value=9004)]
		CMD_GET_CAREER_REWARD = 9004,
			
		/// <summary>
		/// 9022 is declared next to 9004 yet sits numerically above 9021. Lookups by number do not
		/// depend on where it is listed.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_SINGLE_CAREER_REWARD", Value=9022)]
		CMD_GET_SINGLE_CAREER_REWARD = 9022,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_CHALLENGE_LIST", Value=9005)]
		CMD_CHALLENGE_LIST = 9005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REACH_CHALLENGE", Value=9006)]
		CMD_REACH_CHALLENGE = 9006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_REACH_CHALLENGE", Value=9007)]
		NOTIFY_REACH_CHALLENGE = 9007,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_CHALLENGE_REWARD", Value=9008)]
		CMD_GET_CHALLENGE_REWARD = 9008,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_SIGN_IN_LIST", Value=9009)]
		CMD_SIGN_IN_LIST = 9009,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_SIGN_IN_REWARD", Value=9010)]
		CMD_GET_SIGN_IN_REWARD = 9010,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DAILY_TASK_LIST", Value=9011)]
		CMD_DAILY_TASK_LIST = 9011,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_REACH_DAILY_TASK", Value=9012)]
		NOTIFY_REACH_DAILY_TASK = 9012,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_DAILY_TASK_REWARD", Value=9013)]
		CMD_GET_DAILY_TASK_REWARD = 9013,
			
		/// <summary>
		/// 9021 is declared between 9013 and 9014. Its value does not come from its position.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_SINGLE_DAILY_TASK_REWARD", Value=9021)]
		CMD_GET_SINGLE_DAILY_TASK_REWARD = 9021,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REACH_SPECIAL_DAILY_TASK", Value=9014)]
		CMD_REACH_SPECIAL_DAILY_TASK = 9014,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ACTIVITY_TASK_LIST", Value=9015)]
		CMD_ACTIVITY_TASK_LIST = 9015,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_ACTIVITY_TASK", Value=9016)]
		NOTIFY_ACTIVITY_TASK = 9016,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_ACTIVITY_TASK_REWARD", Value=9017)]
		CMD_GET_ACTIVITY_TASK_REWARD = 9017,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_TUTORIAL_STEP_LIST", Value=9018)]
		CMD_TUTORIAL_STEP_LIST = 9018,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_REACH_TUTORIAL_STEP", Value=9019)]
		CMD_REACH_TUTORIAL_STEP = 9019,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_VIEW_DEMO", Value=9020)]
		CMD_VIEW_DEMO = 9020,
			
		/// <summary>
		/// From 10001 upward, like 20001, values exceed 16383 and are encoded in three varint
		/// bytes.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_NEW_AD", Value=10001)]
		NOTIFY_NEW_AD = 10001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GIVE_UP_AD", Value=10002)]
		CMD_GIVE_UP_AD = 10002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_AD_REWARD", Value=10003)]
		CMD_GET_AD_REWARD = 10003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_REDEEM_CODE_REWARD", Value=11001)]
		CMD_GET_REDEEM_CODE_REWARD = 11001,
			
		/// <summary>
		/// The 12xxx run is contiguous from 12001 to 12005 and contains only CMD_ names.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_STAGE_RECORD_LIST", Value=12001)]
		CMD_STAGE_RECORD_LIST = 12001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_ENTER_STAGE", Value=12002)]
		CMD_ENTER_STAGE = 12002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_STAGE_SETTLE", Value=12003)]
		CMD_STAGE_SETTLE = 12003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_AREA_RANKING", Value=12004)]
		CMD_AREA_RANKING = 12004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_FRIEND_RANKING", Value=12005)]
		CMD_FRIEND_RANKING = 12005,
			
		/// <summary>
		/// The 13xxx run covers 13001 to 13020 and mixes CMD_ and NOTIFY_ names. Mostly a CMD_
		/// value is followed by a NOTIFY_ value with the same suffix, but 13001, 13004 and 13005
		/// break this.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_INVITE_STATUS_LIST", Value=13001)]
		CMD_INVITE_STATUS_LIST = 13001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_INVITE", Value=13002)]
		CMD_INVITE = 13002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_INVITE", Value=13003)]
		NOTIFY_INVITE = 13003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_INVITE_DEAL", Value=13004)]
		CMD_INVITE_DEAL = 13004,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_ENTER_TEAM", Value=13005)]
		NOTIFY_ENTER_TEAM = 13005,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_READY", Value=13006)]
		CMD_READY = 13006,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_READY", Value=13007)]
		NOTIFY_READY = 13007,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_READY_CANCEL", Value=13008)]
		CMD_READY_CANCEL = 13008,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_READY_CANCEL", Value=13009)]
		NOTIFY_READY_CANCEL = 13009,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_EXIT_TEAM", Value=13010)]
		CMD_EXIT_TEAM = 13010,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_EXIT_TEAM", Value=13011)]
		NOTIFY_EXIT_TEAM = 13011,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_KICKED_OUT", Value=13012)]
		CMD_KICKED_OUT = 13012,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_KICKED_OUT", Value=13013)]
		NOTIFY_KICKED_OUT = 13013,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_DISMISS_TEAM", Value=13014)]
		CMD_DISMISS_TEAM = 13014,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_DISMISS_TEAM", Value=13015)]
		NOTIFY_DISMISS_TEAM = 13015,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_TEAM_MATCHING", Value=13016)]
		CMD_TEAM_MATCHING = 13016,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_TEAM_MATCHING", Value=13017)]
		NOTIFY_TEAM_MATCHING = 13017,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_TEAM_MATCHING_CANCEL", Value=13018)]
		CMD_TEAM_MATCHING_CANCEL = 13018,
			
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_TEAM_MATCHING_CANCEL", Value=13019)]
		NOTIFY_TEAM_MATCHING_CANCEL = 13019,
			
		/// <summary>
		/// NOTIFY_CHOOSE_ROLE is 13020, in the 13xxx block, while CMD_CHOOSE_ROLE is 4001. Matching
		/// suffixes do not imply adjacent numbers outside the 5xxx block.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_CHOOSE_ROLE", Value=13020)]
		NOTIFY_CHOOSE_ROLE = 13020,
			
		/// <summary>
		/// 14001 is the only member of the 14xxx block.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"NOTIFY_GAME_PAY", Value=14001)]
		NOTIFY_GAME_PAY = 14001,
			
		/// <summary>
		/// The 15xxx run is contiguous from 15001 to 15004 and contains only CMD_ names.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_GOLD_TREE_DATA", Value=15001)]
		CMD_GET_GOLD_TREE_DATA = 15001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_GOLD_TREE_DROP", Value=15002)]
		CMD_GET_GOLD_TREE_DROP = 15002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GET_RIVER_GOD", Value=15003)]
		CMD_GET_RIVER_GOD = 15003,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_JOIN_RIVER_GOD", Value=15004)]
		CMD_JOIN_RIVER_GOD = 15004,
			
		/// <summary>
		/// The GM_ codes are the only negative values: -1001, -1002, -2001 and -2002. Protobuf
		/// sign-extends a negative int32 enum to 64 bits before varint encoding, so each takes ten
		/// bytes on the wire, against two for 1001.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"GM_UPDATE_SCRIPT", Value=-1001)]
		GM_UPDATE_SCRIPT = -1001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GM_UPDATE_SIGN_IN_TIME", Value=-1002)]
		GM_UPDATE_SIGN_IN_TIME = -1002,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GM_SAVE_OR_LOAD_USER", Value=-2001)]
		GM_SAVE_OR_LOAD_USER = -2001,
			
		[global::ProtoBuf.ProtoEnum(Name=@"GM_RECHARGE", Value=-2002)]
		GM_RECHARGE = -2002,
			
		/// <summary>
		/// The CMD_GATE_ codes 101 to 103 are all below 128, so each fits in a single varint byte.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GATE_GAME_ZONE_LIST", Value=101)]
		CMD_GATE_GAME_ZONE_LIST = 101,
			
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GATE_CHECK_BACK_DOOR_PASS_WORD", Value=102)]
		CMD_GATE_CHECK_BACK_DOOR_PASS_WORD = 102,
			
		/// <summary>
		/// The last member has no trailing comma, so appending a member after it means adding one
		/// here.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name=@"CMD_GATE_PACKAGE_DOWNLOAD_URL", Value=103)]
		CMD_GATE_PACKAGE_DOWNLOAD_URL = 103
	}
}
