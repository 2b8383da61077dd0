/*
 * One server zone record; NetManager stores these keyed by Number, so a later entry with the same
 * Number replaces the earlier one.
 */
namespace ObviVia
{
    // 游戏服务器列表中的一个区 (网关服务器的 CMD_GATE_GAME_ZONE_LIST 回复)
    public class GameZoneInfo
    {
        public string Number = string.Empty;
        public string Name = string.Empty;
        public pb.SERVER_STATUS Status;
        public string IP = string.Empty;
        public int Port = 0;
        public string lkServerId = string.Empty;
    }
}
