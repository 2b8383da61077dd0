/*
 * Lists the reward kinds as protobuf-net enum values 1 through 5. No member has the value 0, so
 * default(REWARD_TYPE) names no kind.
 */
namespace pb
{
	[global::ProtoBuf.ProtoContract(Name=@"REWARD_TYPE")]
	public enum REWARD_TYPE
	{
			
		[global::ProtoBuf.ProtoEnum(Name=@"GOLD", Value=1)]
		GOLD = 1,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TOKEN", Value=2)]
		TOKEN = 2,
			
		[global::ProtoBuf.ProtoEnum(Name=@"BARRAGE", Value=3)]
		BARRAGE = 3,
			
		[global::ProtoBuf.ProtoEnum(Name=@"TRY_ROLE", Value=4)]
		TRY_ROLE = 4,
			
		[global::ProtoBuf.ProtoEnum(Name=@"UNLOCK_ROLE", Value=5)]
		UNLOCK_ROLE = 5
	}
	
}
