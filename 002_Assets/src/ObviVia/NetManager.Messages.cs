/*
 * Maps each PROTOCOL value to its protobuf request and response types, and converts those messages
 * to and from ValueMap trees and bytes. GetProtocolTypes takes the names from s_messageTable or,
 * failing that, derives them with MessageBaseName, then resolves them with FindMessageType.
 * FindMessageType lazily indexes every top-level ProtoContract class of namespace pb in PROTOCOL's
 * assembly, matching names without regard to case. Each protocol's result is cached in
 * s_protocolTypes. MessageToValueMap and ValueMapToMessage walk ProtoMember fields and properties
 * by reflection and recurse into sub-messages and repeated fields through ToValue and FromValue.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using pb;
using ProtoBuf;

namespace ObviVia
{
    // 协议号 <-> 消息类型, ValueMap <-> 消息
    // 命名规则: CMD_ROLE_UNLOCK -> pb.RoleUnlockReq (客户端发出) / pb.RoleUnlockRes (服务器回复)
    //           NOTIFY_X        -> pb.NotifyXReq (通知的内容, 谁发出通知谁发Req) / pb.NotifyXRes (对通知的回复)
    // 规则找不到的协议写在 s_messageTable 里.
    public partial class NetManager
    {
        // 协议号 => { Req 类型名, Res 类型名 }
        static readonly Dictionary<PROTOCOL, string[]> s_messageTable = new Dictionary<PROTOCOL, string[]>()
        {
            { PROTOCOL.CMD_JINDOUCLOUUD_SYS_POSITION,    new string[] { "JinDouCloudSynPositionReq", "JinDouCloudSynPositionRes" } },
            { PROTOCOL.NOTIFY_JINDOUCLOUUD_SYS_POSITION, new string[] { "NotifyJinDouCloudSynPositionReq", "NotifyJinDouCloudSynPositionRes" } },
            { PROTOCOL.NOTIFY_SIWA_FIRE_PUSH,            new string[] { "NotifySiWaFireRushReq", "NotifySiWaFireRushRes" } },
            { PROTOCOL.CMD_REACH_SPECIAL_DAILY_TASK,     new string[] { "SpecialDailyTaskReq", "SpecialDailyTaskRes" } },
            { PROTOCOL.NOTIFY_REACH_CAREER,              new string[] { "NotifyCareerReq", "NotifyCareerRes" } },
            { PROTOCOL.NOTIFY_REACH_CHALLENGE,           new string[] { "NotifyChallengeReq", "NotifyChallengeRes" } },
            { PROTOCOL.NOTIFY_REACH_DAILY_TASK,          new string[] { "NotifyDailyTaskReq", "NotifyDailyTaskRes" } },
            { PROTOCOL.NOTIFY_GAME_PAY,                  new string[] { "GamePayReq", "GamePayRes" } },
            { PROTOCOL.NOTIFY_READY,                     new string[] { "NotifySwitchReadyReq", "NotifySwitchReadyRes" } },
            { PROTOCOL.NOTIFY_READY_CANCEL,              new string[] { "NotifySwitchReadyReq", "NotifySwitchReadyRes" } },
            { PROTOCOL.CMD_FRIEND_RANKING,               new string[] { "FriendRankingReq", "AreaRankingRes" } },
            { PROTOCOL.CMD_TEAM_MATCHING,                new string[] { "TeamMatchingReq", "MatchingCompeteRes" } },
            { PROTOCOL.CMD_TEAM_MATCHING_CANCEL,         new string[] { "MatchingCancelReq", "MatchingCancelRes" } },
            // 服务器把玩家的动作原样转发给其他玩家: 没有 NotifyX 消息的通知就是 X 的请求
            { PROTOCOL.NOTIFY_REACH_FINISH_LINE,         new string[] { "ReachFinishLineReq", "ReachFinishLineRes" } },
            { PROTOCOL.NOTIFY_PITFALL,                   new string[] { "PitfallReq", "PitfallRes" } },
            { PROTOCOL.NOTIFY_QUICK_GET_UP,              new string[] { "QuickGetUpReq", "QuickGetUpRes" } },
            { PROTOCOL.NOTIFY_POWER_REDUCE,              new string[] { "PowerReduceReq", "PowerReduceRes" } },
            { PROTOCOL.NOTIFY_PINOCCHIO_LAUNCH_LAND,     new string[] { "PinocchioLaunchLandReq", "PinocchioLaunchLandRes" } },
            { PROTOCOL.NOTIFY_PASS_PORTAL,               new string[] { "PassPortalReq", "PassPortalRes" } },
            // 反过来: 没有请求消息的动作, 发出的就是它的通知
            { PROTOCOL.CMD_DISPLAY_SKILL,                new string[] { "NotifyDisplaySkillReq", "NotifyDisplaySkillRes" } },
            { PROTOCOL.CMD_DISPLAY_WUKONG_SKILL,         new string[] { "NotifyDisplayWuKongSkillReq", "NotifyDisplayWuKongSkillRes" } },
            { PROTOCOL.CMD_WUWA_SUMMON_RAIN,             new string[] { "NotifyWuWaSummonRainReq", "NotifyWuWaSummonRainRes" } },
            { PROTOCOL.CMD_DISPLAY_ROCKET_FIST_SKILL,    new string[] { "NotifyDisplayRocketFistSkillReq", "NotifyDisplayRocketFistSkillRes" } },
        };

        /// <summary>
        /// Name-to-type index over pb message classes. It stays null until the first lookup, which
        /// builds it inside the s_protocolTypes lock.
        /// </summary>
        static Dictionary<string, Type> s_messageTypes = null;
        /// <summary>
        /// Cache of the resolved {request, response} pair for each protocol. It is also the lock
        /// object for both caches. A pair may hold null where no class matched, and such misses
        /// stay cached.
        /// </summary>
        static readonly Dictionary<PROTOCOL, Type[]> s_protocolTypes = new Dictionary<PROTOCOL, Type[]>();

        // pb 命名空间下的所有消息, 名字不分大小写 (LoadingOk -> LoadingOKReq, MrkongFly -> MrKongFlyReq)
        static Type FindMessageType(string name)
        {
            // A null name returns null and never builds the index.
            if (name == null)
            {
                return null;
            }
            lock (s_protocolTypes)
            {
                if (s_messageTypes == null)
                {
                    // If two pb classes differ only in case, the one enumerated later replaces the
                    // earlier one in this index.
                    s_messageTypes = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
                    foreach (Type type in typeof(PROTOCOL).Assembly.GetTypes())
                    {
                        // Only top-level classes that carry ProtoContract directly qualify. Nested
                        // types and classes that only inherit the attribute are skipped.
                        if (type.Namespace == "pb" && type.IsClass && !type.IsNested
                            && type.IsDefined(typeof(ProtoContractAttribute), false))
                        {
                            s_messageTypes[type.Name] = type;
                        }
                    }
                }
            }
            Type found;
            return s_messageTypes.TryGetValue(name, out found) ? found : null;
        }

        // CMD_ROLE_UNLOCK -> RoleUnlock, NOTIFY_READY_GO -> NotifyReadyGo
        public static string MessageBaseName(PROTOCOL protocol)
        {
            // Worked example: NOTIFY_PASS_PORTAL has no CMD_ prefix to strip, so it splits into
            // NOTIFY, PASS and PORTAL and becomes NotifyPassPortal.
            string name = protocol.ToString();
            if (name.StartsWith("CMD_"))
            {
                name = name.Substring(4);
            }
            string result = string.Empty;
            foreach (string word in name.Split('_'))
            {
                // Empty pieces from doubled or trailing underscores are skipped, so A__B yields
                // AB.
                if (word.Length > 0)
                {
                    // Each word keeps only its first letter upper-case and the rest is lowered, so
                    // acronym casing is lost; FindMessageType's case-insensitive match makes up
                    // for it.
                    result += word.Substring(0, 1).ToUpper() + word.Substring(1).ToLower();
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the {request, response} pair, either from the cache or by resolving it once and
        /// storing it.
        /// </summary>
        static Type[] GetProtocolTypes(PROTOCOL protocol)
        {
            Type[] types;
            lock (s_protocolTypes)
            {
                if (s_protocolTypes.TryGetValue(protocol, out types))
                {
                    return types;
                }
            }
            // Names are resolved outside the lock. Two threads resolving the same protocol compute
            // equal pairs, and the later write replaces the earlier one.
            string[] names;
            // A table entry overrides the naming rule. CMD_FRIEND_RANKING would derive
            // FriendRankingRes, but the table gives AreaRankingRes.
            if (!s_messageTable.TryGetValue(protocol, out names))
            {
                string baseName = MessageBaseName(protocol);
                names = new string[] { baseName + "Req", baseName + "Res" };
            }
            // Either slot is null when no pb class matches, so GetRequestType and GetResponseType
            // can return null.
            types = new Type[] { FindMessageType(names[0]), FindMessageType(names[1]) };
            lock (s_protocolTypes)
            {
                s_protocolTypes[protocol] = types;
            }
            return types;
        }

        // 请求消息 (CMD 由客户端发出; NOTIFY 由发出通知的一方发出)
        public static Type GetRequestType(PROTOCOL protocol)
        {
            return GetProtocolTypes(protocol)[0];
        }

        // 回复消息
        public static Type GetResponseType(PROTOCOL protocol)
        {
            return GetProtocolTypes(protocol)[1];
        }

        /// <summary>
        /// isResponse picks slot 1 of the cached pair; otherwise slot 0 is used.
        /// </summary>
        public static Type GetMessageType(PROTOCOL protocol, bool isResponse)
        {
            return isResponse ? GetResponseType(protocol) : GetRequestType(protocol);
        }

        #region 消息 <-> ValueMap

        /// <summary>
        /// Yields every public or non-public instance field or property that has ProtoMember. The
        /// key is the attribute's Name when set, else the member name, and the same keys are used
        /// in both conversion directions. The order follows reflection, not tag numbers.
        /// </summary>
        static IEnumerable<KeyValuePair<string, MemberInfo>> MessageMembers(Type type)
        {
            foreach (MemberInfo member in type.GetMembers(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance))
            {
                if (!(member is PropertyInfo) && !(member is FieldInfo))
                {
                    continue;
                }
                ProtoMemberAttribute attr = (ProtoMemberAttribute)Attribute.GetCustomAttribute(member, typeof(ProtoMemberAttribute));
                if (attr == null)
                {
                    continue;
                }
                yield return new KeyValuePair<string, MemberInfo>(string.IsNullOrEmpty(attr.Name) ? member.Name : attr.Name, member);
            }
        }

        /// <summary>
        /// MessageMembers yields only properties and fields, so any member that is not a property
        /// can be cast to FieldInfo.
        /// </summary>
        static Type MemberType(MemberInfo member)
        {
            PropertyInfo property = member as PropertyInfo;
            return property != null ? property.PropertyType : ((FieldInfo)member).FieldType;
        }

        static object GetMember(MemberInfo member, object obj)
        {
            PropertyInfo property = member as PropertyInfo;
            return property != null ? property.GetValue(obj, null) : ((FieldInfo)member).GetValue(obj);
        }

        /// <summary>
        /// A read-only property is skipped without error, so the member keeps whatever value the
        /// constructor gave it.
        /// </summary>
        static void SetMember(MemberInfo member, object obj, object value)
        {
            PropertyInfo property = member as PropertyInfo;
            if (property != null)
            {
                if (property.CanWrite)
                {
                    property.SetValue(obj, value, null);
                }
            }
            else
            {
                ((FieldInfo)member).SetValue(obj, value);
            }
        }

        /// <summary>
        /// byte[] implements IList&lt;byte&gt; but is a single bytes value, so it must not count as
        /// repeated. Any other type that implements IList&lt;T&gt;, such as List&lt;T&gt; or an
        /// array, returns T.
        /// </summary>
        static Type ListElementType(Type type)
        {
            if (type == typeof(string) || type == typeof(byte[]))
            {
                return null;
            }
            foreach (Type interfaceType in type.GetInterfaces())
            {
                if (interfaceType.IsGenericType && interfaceType.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    return interfaceType.GetGenericArguments()[0];
                }
            }
            return null;
        }

        static bool IsMessage(Type type)
        {
            // A message is any class other than string that carries ProtoContract directly.
            return type.IsClass && type != typeof(string) && type.IsDefined(typeof(ProtoContractAttribute), false);
        }

        // 消息 => ValueMap, 键是消息的字段名; 子消息为 ValueMap, 重复字段为 ValueVector, 枚举为 int
        public static ValueMap MessageToValueMap(object message)
        {
            ValueMap map = new ValueMap();
            // A null message gives an empty map, not null.
            if (message == null)
            {
                return map;
            }
            foreach (KeyValuePair<string, MemberInfo> pair in MessageMembers(message.GetType()))
            {
                Value value = ToValue(GetMember(pair.Value, message), MemberType(pair.Value));
                // Members that map to null are left out, so an absent sub-message adds no key.
                if (value != null)
                {
                    map[pair.Key] = value;
                }
            }
            return map;
        }

        /// <summary>
        /// Checks run in order. The list test uses the declared type before the null test, so a
        /// null repeated field still becomes an empty ValueVector. A null string becomes an empty
        /// string. Every other null returns null, and the caller drops it.
        /// </summary>
        static Value ToValue(object obj, Type type)
        {
            Type elementType = ListElementType(type);
            if (elementType != null)
            {
                ValueVector vector = new ValueVector();
                if (obj != null)
                {
                    foreach (object item in (IEnumerable)obj)
                    {
                        // Elements that convert to null are dropped, so the vector can be shorter
                        // than the source list.
                        Value element = ToValue(item, elementType);
                        if (element != null)
                        {
                            vector.Add(element);
                        }
                    }
                }
                return new Value(vector);
            }
            if (obj == null)
            {
                if (type == typeof(string))
                {
                    return new Value(string.Empty);
                }
                return null;
            }
            if (IsMessage(type))
            {
                return new Value(MessageToValueMap(obj));
            }
            if (type.IsEnum)
            {
                // Enums are stored as their int value; a member numbered 3 becomes Value(3).
                return new Value(Convert.ToInt32(obj));
            }
            if (obj is int)
            {
                return new Value((int)obj);
            }
            if (obj is float)
            {
                return new Value((float)obj);
            }
            if (obj is bool)
            {
                return new Value((bool)obj);
            }
            if (obj is string)
            {
                return new Value((string)obj);
            }
            // Other scalars, such as long, double or byte[], go to the object overload unchanged.
            return new Value(obj);
        }

        // ValueMap => 消息; 消息没有的键不管
        public static object ValueMapToMessage(ValueMap map, Type type)
        {
            // The type needs a parameterless constructor. A null map returns that freshly built
            // instance.
            object message = Activator.CreateInstance(type);
            if (map == null)
            {
                return message;
            }
            foreach (KeyValuePair<string, MemberInfo> pair in MessageMembers(type))
            {
                Value value;
                // A missing key, a null Value or a Value that holds null leaves the member at its
                // constructed default.
                if (!map.TryGetValue(pair.Key, out value) || value == null || value.AsObject() == null)
                {
                    continue;
                }
                Type memberType = MemberType(pair.Value);
                Type elementType = ListElementType(memberType);
                if (elementType != null)
                {
                    // A list already set by the constructor is reused and appended to, not
                    // replaced. Only a null list is created through the member type's
                    // parameterless constructor.
                    IList list = (IList)GetMember(pair.Value, message);
                    if (list == null)
                    {
                        list = (IList)Activator.CreateInstance(memberType);
                        SetMember(pair.Value, message, list);
                    }
                    // When AsValueVector gives null, the list is left as it is.
                    ValueVector vector = value.AsValueVector();
                    if (vector != null)
                    {
                        foreach (Value item in vector)
                        {
                            list.Add(FromValue(item, elementType));
                        }
                    }
                }
                else
                {
                    SetMember(pair.Value, message, FromValue(value, memberType));
                }
            }
            return message;
        }

        static object FromValue(Value value, Type type)
        {
            // A Nullable<T> member is converted as T.
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                type = underlying;
            }
            object obj = value.AsObject();
            if (IsMessage(type))
            {
                return ValueMapToMessage(value.AsValueMap(), type);
            }
            if (type.IsEnum)
            {
                // An enum accepts either a name, parsed case-sensitively by Enum.Parse, or a
                // number. For example, Value(2) becomes the member numbered 2 even if no name
                // exists for it.
                if (obj is string)
                {
                    return Enum.Parse(type, (string)obj);
                }
                return Enum.ToObject(type, Convert.ToInt64(obj));
            }
            if (type == typeof(string))
            {
                // Strings come from AsString, not from the raw object.
                return value.AsString();
            }
            if (type == typeof(byte[]))
            {
                return obj as byte[];
            }
            // A bool may arrive as text; bool.Parse accepts true or false in any case and throws
            // on any other text.
            if (type == typeof(bool) && obj is string)
            {
                return bool.Parse((string)obj);
            }
            // Everything else goes through Convert.ChangeType. For example, a stored double 2.5 in
            // an int member rounds to even and gives 2. Enum objects are first turned into long so
            // they can reach a numeric target.
            return Convert.ChangeType(obj is Enum ? Convert.ToInt64(obj) : obj, type);
        }

        #endregion

        // 消息 <-> 字节 (protobuf)
        public static byte[] SerializeMessage(object message)
        {
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
            {
                // Uses protobuf-net's non-generic serializer, so the runtime type of message picks
                // the contract.
                Serializer.NonGeneric.Serialize(stream, message);
                return stream.ToArray();
            }
        }

        public static object DeserializeMessage(Type type, byte[] body)
        {
            // A null body is read as a zero-length stream.
            using (System.IO.MemoryStream stream = new System.IO.MemoryStream(body ?? new byte[0]))
            {
                return Serializer.NonGeneric.Deserialize(type, stream);
            }
        }
    }
}
