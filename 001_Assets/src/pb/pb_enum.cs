/*
 * Declares the integer enumerations that protobuf-net uses when serializing fields in the pb
 * namespace. Each ProtoContract names an enum, and each ProtoEnum fixes a member's schema name and
 * numeric value. protobuf-net writes an enum field as its integer, so the number, not the C#
 * identifier, is what both ends of a message must agree on. There are no methods or shared state
 * here. Changing or reusing a number alters the meaning of already-encoded data, while a new
 * member with an unused number leaves existing values intact.
 */
namespace pb {
    /// <summary>
    /// SERVER_STATUS starts at 1, so an uninitialized SERVER_STATUS variable or field holds 0,
    /// which matches none of its four members; a switch over the members needs a default branch to
    /// handle it.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"SERVER_STATUS")]
    public enum SERVER_STATUS {
        /// <summary>
        /// Each attribute repeats the member's initializer, and every pair in this file agrees;
        /// keeping them equal avoids one member carrying two different numbers.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "FULL", Value = 1)]
        FULL = 1,
        [global::ProtoBuf.ProtoEnum(Name = "HALF_FULL", Value = 2)]
        HALF_FULL = 2,
        [global::ProtoBuf.ProtoEnum(Name = "EMPTY", Value = 3)]
        EMPTY = 3,
        [global::ProtoBuf.ProtoEnum(Name = "STOP", Value = 4)]
        STOP = 4
    }

    /// <summary>
    /// STAGE_TYPE numbers its five modes 0 through 4 without gaps, and RACING_MODE = 0 is what an
    /// uninitialized STAGE_TYPE holds.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"STAGE_TYPE")]
    public enum STAGE_TYPE {
        [global::ProtoBuf.ProtoEnum(Name = "RACING_MODE", Value = 0)]
        RACING_MODE = 0,
        [global::ProtoBuf.ProtoEnum(Name = "TREASURE_MODE", Value = 1)]
        TREASURE_MODE = 1,
        [global::ProtoBuf.ProtoEnum(Name = "SCORING_MODE", Value = 2)]
        SCORING_MODE = 2,
        [global::ProtoBuf.ProtoEnum(Name = "ENDURANCE_MODE", Value = 3)]
        ENDURANCE_MODE = 3,
        [global::ProtoBuf.ProtoEnum(Name = "BOSS_MODE", Value = 4)]
        BOSS_MODE = 4
    }

    /// <summary>
    /// E_SUCCESS = 0 is the type's default value, so an unset status compares equal to E_SUCCESS.
    /// The other codes are sparse, from 101 up to 10009 with gaps such as 204 and 602, so they
    /// cannot be used as array indexes or looped over as one range. Enum.IsDefined is the way to
    /// check an incoming int against this list.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"STATUSCODE")]
    public enum STATUSCODE {
        [global::ProtoBuf.ProtoEnum(Name = "E_SUCCESS", Value = 0)]
        E_SUCCESS = 0,
        [global::ProtoBuf.ProtoEnum(Name = "E_SERVER_ERROR", Value = 101)]
        E_SERVER_ERROR = 101,
        [global::ProtoBuf.ProtoEnum(Name = "E_DATA_ERROR", Value = 102)]
        E_DATA_ERROR = 102,
        [global::ProtoBuf.ProtoEnum(Name = "E_USER_ERROR", Value = 201)]
        E_USER_ERROR = 201,
        [global::ProtoBuf.ProtoEnum(Name = "E_ROLE_ERROR", Value = 202)]
        E_ROLE_ERROR = 202,
        [global::ProtoBuf.ProtoEnum(Name = "E_RESOURCE_NOT_ENOUGH", Value = 203)]
        E_RESOURCE_NOT_ENOUGH = 203,
        [global::ProtoBuf.ProtoEnum(Name = "E_ACCOUNT_ERROR", Value = 205)]
        E_ACCOUNT_ERROR = 205,
        /// <summary>
        /// Codes 301 to 303 are consecutive, as are 401 and 402, while 601 and 603 have no member
        /// between them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "E_ROOMID_NOT_FOUND", Value = 301)]
        E_ROOMID_NOT_FOUND = 301,
        [global::ProtoBuf.ProtoEnum(Name = "E_USER_NOT_IN_THE_ROOM", Value = 302)]
        E_USER_NOT_IN_THE_ROOM = 302,
        [global::ProtoBuf.ProtoEnum(Name = "E_ROOM_STATUS_ERROR", Value = 303)]
        E_ROOM_STATUS_ERROR = 303,
        [global::ProtoBuf.ProtoEnum(Name = "E_SIGN_IN_REPEAT", Value = 401)]
        E_SIGN_IN_REPEAT = 401,
        [global::ProtoBuf.ProtoEnum(Name = "E_VIEW_DEMO_NOT_FOUND", Value = 402)]
        E_VIEW_DEMO_NOT_FOUND = 402,
        [global::ProtoBuf.ProtoEnum(Name = "E_STAGE_UNLOCK", Value = 601)]
        E_STAGE_UNLOCK = 601,
        [global::ProtoBuf.ProtoEnum(Name = "E_OPERATE_NOT_ALLOW", Value = 603)]
        E_OPERATE_NOT_ALLOW = 603,
        [global::ProtoBuf.ProtoEnum(Name = "E_ERATING_CHECK_ERROR", Value = 1001)]
        E_ERATING_CHECK_ERROR = 1001,
        /// <summary>
        /// From 10001 the codes run consecutively through 10009, unlike the sparse codes above.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "E_NICKNAME_REPEATED", Value = 10001)]
        E_NICKNAME_REPEATED = 10001,
        [global::ProtoBuf.ProtoEnum(Name = "E_INVALID_REDEEM_CODE", Value = 10002)]
        E_INVALID_REDEEM_CODE = 10002,
        [global::ProtoBuf.ProtoEnum(Name = "E_INVALID_REGIST_CODE", Value = 10003)]
        E_INVALID_REGIST_CODE = 10003,
        [global::ProtoBuf.ProtoEnum(Name = "E_MYSELF_FRIEND_LIMIT", Value = 10004)]
        E_MYSELF_FRIEND_LIMIT = 10004,
        /// <summary>
        /// Identifiers such as E_OTHER_RFIEND_LIMIT and E_RORBID_LOGIN appear with the same
        /// spelling in the ProtoEnum Name. Renaming the C# identifier alone leaves the schema name
        /// unchanged, and the wire values 10005 and 10008 are unaffected either way.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "E_OTHER_RFIEND_LIMIT", Value = 10005)]
        E_OTHER_RFIEND_LIMIT = 10005,
        [global::ProtoBuf.ProtoEnum(Name = "E_INVITE_TIMEOUT", Value = 10006)]
        E_INVITE_TIMEOUT = 10006,
        [global::ProtoBuf.ProtoEnum(Name = "E_ALREADY_FRIEND", Value = 10007)]
        E_ALREADY_FRIEND = 10007,
        [global::ProtoBuf.ProtoEnum(Name = "E_RORBID_LOGIN", Value = 10008)]
        E_RORBID_LOGIN = 10008,
        [global::ProtoBuf.ProtoEnum(Name = "E_ACTIVITY_TIMEOUT", Value = 10009)]
        E_ACTIVITY_TIMEOUT = 10009
    }

    /// <summary>
    /// In TASK_EVENT the numbering skips 116, and nothing lies between 121 and 199 or between 202
    /// and 299, so event values cannot be iterated as one contiguous range.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TASK_EVENT")]
    public enum TASK_EVENT {
        [global::ProtoBuf.ProtoEnum(Name = "FINISH_MATCH", Value = 100)]
        FINISH_MATCH = 100,
        [global::ProtoBuf.ProtoEnum(Name = "GET_CHAMPION", Value = 101)]
        GET_CHAMPION = 101,
        [global::ProtoBuf.ProtoEnum(Name = "SEND_BARRAGE", Value = 102)]
        SEND_BARRAGE = 102,
        [global::ProtoBuf.ProtoEnum(Name = "UNLOCK_ROLE_NUM", Value = 103)]
        UNLOCK_ROLE_NUM = 103,
        [global::ProtoBuf.ProtoEnum(Name = "ROLE_LEVELUP_NUM", Value = 104)]
        ROLE_LEVELUP_NUM = 104,
        [global::ProtoBuf.ProtoEnum(Name = "DAILY_TASK_COMPLETE", Value = 105)]
        DAILY_TASK_COMPLETE = 105,
        [global::ProtoBuf.ProtoEnum(Name = "GET_COIN", Value = 106)]
        GET_COIN = 106,
        [global::ProtoBuf.ProtoEnum(Name = "WATCH_ADS", Value = 107)]
        WATCH_ADS = 107,
        [global::ProtoBuf.ProtoEnum(Name = "WATCH_ADS_IMAGE", Value = 108)]
        WATCH_ADS_IMAGE = 108,
        [global::ProtoBuf.ProtoEnum(Name = "GET_TOPTWO", Value = 109)]
        GET_TOPTWO = 109,
        [global::ProtoBuf.ProtoEnum(Name = "GET_TOPTHREE", Value = 110)]
        GET_TOPTHREE = 110,
        [global::ProtoBuf.ProtoEnum(Name = "BARRAGE_HIT_NUM", Value = 111)]
        BARRAGE_HIT_NUM = 111,
        [global::ProtoBuf.ProtoEnum(Name = "ACCOUNT_UPGRADE", Value = 112)]
        ACCOUNT_UPGRADE = 112,
        [global::ProtoBuf.ProtoEnum(Name = "ACCOUNT_SIGNIN_NUM", Value = 113)]
        ACCOUNT_SIGNIN_NUM = 113,
        [global::ProtoBuf.ProtoEnum(Name = "VIEW_DEMO", Value = 114)]
        VIEW_DEMO = 114,
        [global::ProtoBuf.ProtoEnum(Name = "ONLINE_TIME", Value = 115)]
        ONLINE_TIME = 115,
        [global::ProtoBuf.ProtoEnum(Name = "COLLECT_STAGE_STAR", Value = 117)]
        COLLECT_STAGE_STAR = 117,
        [global::ProtoBuf.ProtoEnum(Name = "FINISH_PVE", Value = 118)]
        FINISH_PVE = 118,
        [global::ProtoBuf.ProtoEnum(Name = "FINISH_PVE_THREE_STAR", Value = 119)]
        FINISH_PVE_THREE_STAR = 119,
        [global::ProtoBuf.ProtoEnum(Name = "FINISH_PVE_BOSS", Value = 120)]
        FINISH_PVE_BOSS = 120,
        /// <summary>
        /// BUY_COLDJOKE and SPEND_COLDJOKE take 200 and 201, between the 1xx events and the 3xx
        /// block that follows.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "BUY_COLDJOKE", Value = 200)]
        BUY_COLDJOKE = 200,
        [global::ProtoBuf.ProtoEnum(Name = "SPEND_COLDJOKE", Value = 201)]
        SPEND_COLDJOKE = 201,
        /// <summary>
        /// From 300 to 329 the members form a grid: the same ten names in the same order appear
        /// with GetTopOne, GetTopTwo and GetTopThree. So value = 300 + 10 × placement index (0, 1,
        /// 2) + name index (0 to 9). For example, USE_WuKong_GetTopTwo is 300 + 10 × 1 + 8 = 318,
        /// and USE_QueenSnake_GetTopThree is 300 + 20 + 9 = 329. An eleventh name in the GetTopOne
        /// row would take 310, which is already USE_NaTa_GetTopTwo.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "USE_NaTa_GetTopOne", Value = 300)]
        USE_NaTa_GetTopOne = 300,
        [global::ProtoBuf.ProtoEnum(Name = "USE_LiuWa_GetTopOne", Value = 301)]
        USE_LiuWa_GetTopOne = 301,
        [global::ProtoBuf.ProtoEnum(Name = "USE_Pinocchio_GetTopOne", Value = 302)]
        USE_Pinocchio_GetTopOne = 302,
        [global::ProtoBuf.ProtoEnum(Name = "USE_WuMing_GetTopOne", Value = 303)]
        USE_WuMing_GetTopOne = 303,
        [global::ProtoBuf.ProtoEnum(Name = "USE_MrKong_GetTopOne", Value = 304)]
        USE_MrKong_GetTopOne = 304,
        [global::ProtoBuf.ProtoEnum(Name = "USE_KingNewBlash_GetTopOne", Value = 305)]
        USE_KingNewBlash_GetTopOne = 305,
        [global::ProtoBuf.ProtoEnum(Name = "USE_QiWa_GetTopOne", Value = 306)]
        USE_QiWa_GetTopOne = 306,
        [global::ProtoBuf.ProtoEnum(Name = "USE_LiJing_GetTopOne", Value = 307)]
        USE_LiJing_GetTopOne = 307,
        [global::ProtoBuf.ProtoEnum(Name = "USE_WuKong_GetTopOne", Value = 308)]
        USE_WuKong_GetTopOne = 308,
        [global::ProtoBuf.ProtoEnum(Name = "USE_QueenSnake_GetTopOne", Value = 309)]
        USE_QueenSnake_GetTopOne = 309,
        /// <summary>
        /// The GetTopTwo row starts at 310, with the name at index 0 matching USE_NaTa_GetTopOne at
        /// 300.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "USE_NaTa_GetTopTwo", Value = 310)]
        USE_NaTa_GetTopTwo = 310,
        [global::ProtoBuf.ProtoEnum(Name = "USE_LiuWa_GetTopTwo", Value = 311)]
        USE_LiuWa_GetTopTwo = 311,
        [global::ProtoBuf.ProtoEnum(Name = "USE_Pinocchio_GetTopTwo", Value = 312)]
        USE_Pinocchio_GetTopTwo = 312,
        [global::ProtoBuf.ProtoEnum(Name = "USE_WuMing_GetTopTwo", Value = 313)]
        USE_WuMing_GetTopTwo = 313,
        [global::ProtoBuf.ProtoEnum(Name = "USE_MrKong_GetTopTwo", Value = 314)]
        USE_MrKong_GetTopTwo = 314,
        [global::ProtoBuf.ProtoEnum(Name = "USE_KingNewBlash_GetTopTwo", Value = 315)]
        USE_KingNewBlash_GetTopTwo = 315,
        [global::ProtoBuf.ProtoEnum(Name = "USE_QiWa_GetTopTwo", Value = 316)]
        USE_QiWa_GetTopTwo = 316,
        [global::ProtoBuf.ProtoEnum(Name = "USE_LiJing_GetTopTwo", Value = 317)]
        USE_LiJing_GetTopTwo = 317,
        [global::ProtoBuf.ProtoEnum(Name = "USE_WuKong_GetTopTwo", Value = 318)]
        USE_WuKong_GetTopTwo = 318,
        [global::ProtoBuf.ProtoEnum(Name = "USE_QueenSnake_GetTopTwo", Value = 319)]
        USE_QueenSnake_GetTopTwo = 319,
        /// <summary>
        /// The GetTopThree row starts at 320 and ends at 329, the highest TASK_EVENT value.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "USE_NaTa_GetTopThree", Value = 320)]
        USE_NaTa_GetTopThree = 320,
        [global::ProtoBuf.ProtoEnum(Name = "USE_LiuWa_GetTopThree", Value = 321)]
        USE_LiuWa_GetTopThree = 321,
        [global::ProtoBuf.ProtoEnum(Name = "USE_Pinocchio_GetTopThree", Value = 322)]
        USE_Pinocchio_GetTopThree = 322,
        [global::ProtoBuf.ProtoEnum(Name = "USE_WuMing_GetTopThree", Value = 323)]
        USE_WuMing_GetTopThree = 323,
        [global::ProtoBuf.ProtoEnum(Name = "USE_MrKong_GetTopThree", Value = 324)]
        USE_MrKong_GetTopThree = 324,
        [global::ProtoBuf.ProtoEnum(Name = "USE_KingNewBlash_GetTopThree", Value = 325)]
        USE_KingNewBlash_GetTopThree = 325,
        [global::ProtoBuf.ProtoEnum(Name = "USE_QiWa_GetTopThree", Value = 326)]
        USE_QiWa_GetTopThree = 326,
        [global::ProtoBuf.ProtoEnum(Name = "USE_LiJing_GetTopThree", Value = 327)]
        USE_LiJing_GetTopThree = 327,
        [global::ProtoBuf.ProtoEnum(Name = "USE_WuKong_GetTopThree", Value = 328)]
        USE_WuKong_GetTopThree = 328,
        [global::ProtoBuf.ProtoEnum(Name = "USE_QueenSnake_GetTopThree", Value = 329)]
        USE_QueenSnake_GetTopThree = 329
    }

    /// <summary>
    /// PLATFORM has no 0 member, so its default value 0 names no platform.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"PLATFORM")]
    public enum PLATFORM {
        [global::ProtoBuf.ProtoEnum(Name = "IOS", Value = 1)]
        IOS = 1,
        [global::ProtoBuf.ProtoEnum(Name = "PLATFORM_ID_BAIDU", Value = 2)]
        PLATFORM_ID_BAIDU = 2
    }

    /// <summary>
    /// ERATING_PLATFORM has one member, 1. Any other integer cast to this type is still a legal
    /// enum value in C#, just an unnamed one.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"ERATING_PLATFORM")]
    public enum ERATING_PLATFORM {
        [global::ProtoBuf.ProtoEnum(Name = "PLATFORM_TYEP_91", Value = 1)]
        PLATFORM_TYEP_91 = 1
    }

    /// <summary>
    /// MAIL_TYPE numbers its four kinds 1 through 4; 0, the type's default, is not among them.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MAIL_TYPE")]
    public enum MAIL_TYPE {
        [global::ProtoBuf.ProtoEnum(Name = "CHAT_MAIL", Value = 1)]
        CHAT_MAIL = 1,
        [global::ProtoBuf.ProtoEnum(Name = "MAIL_TYPE_SYSTEM", Value = 2)]
        MAIL_TYPE_SYSTEM = 2,
        [global::ProtoBuf.ProtoEnum(Name = "MAIL_TYPE_REDPACKAGE", Value = 3)]
        MAIL_TYPE_REDPACKAGE = 3,
        [global::ProtoBuf.ProtoEnum(Name = "MAIL_TYPE_USER", Value = 4)]
        MAIL_TYPE_USER = 4
    }

    /// <summary>
    /// CHALLENGE_STAR_LEVEL holds a single member with value 3. Values 0 to 2 are unnamed, so a
    /// comparison against this enum matches only 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CHALLENGE_STAR_LEVEL")]
    public enum CHALLENGE_STAR_LEVEL {
        [global::ProtoBuf.ProtoEnum(Name = "CHALLENGE_STAR_LEVEL_RETIRED_COMMANDER", Value = 3)]
        CHALLENGE_STAR_LEVEL_RETIRED_COMMANDER = 3
    }

    /// <summary>
    /// CAREERSTAR likewise has one member, value 4, and leaves 0 to 3 unnamed.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"CAREERSTAR")]
    public enum CAREERSTAR {
        [global::ProtoBuf.ProtoEnum(Name = "CAREER_STAR_HIGH_DESIGN", Value = 4)]
        CAREER_STAR_HIGH_DESIGN = 4
    }

    /// <summary>
    /// TUTORIAL_STEP names only 0 and 8. The integers 1 through 7 are legal values of the type
    /// without names, so Enum.IsDefined returns false for them and ToString prints the bare number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"TUTORIAL_STEP")]
    public enum TUTORIAL_STEP {
        [global::ProtoBuf.ProtoEnum(Name = "TUTORIAL_STEP_USER_FACE", Value = 0)]
        TUTORIAL_STEP_USER_FACE = 0,
        [global::ProtoBuf.ProtoEnum(Name = "TUTORIAL_STEP_ENTRY_HOME", Value = 8)]
        TUTORIAL_STEP_ENTRY_HOME = 8
    }
}
