/*
 * Role ids from 1, with NULL as 0; NaTa is 1 and TooTwoMan is 13.
 */
namespace ObviVia
{
	// 角色ID, 与配置表RolePrefab的索引一一对应
	public enum eRoleType
	{
		NULL = 0,
		NaTa,
		Liuwa,
		Pinocchio,
		Wuming,
		MrKong,
		KingNewBlash,
		Qiwa,
		LiJing,
		Wukong,
		QueenSnake,
		WuWa,
		SiWa,
		TooTwoMan
	}
}
