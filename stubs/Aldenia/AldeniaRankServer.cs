// Stand-in for the Aldenia rank server (an outside game server): keeps each player's best score in memory.
using System.Collections.Generic;
using System.Linq;

public static class AldeniaRankServer
{
    public class Player
    {
        public string uid;
        public string nickname;
        public int score;
    }

    /// <summary>
    /// The uid under which the channel SDK submits this device's player.
    /// </summary>
    public const string PlayerUid = "me";

    private static Dictionary<string, Player> players = new Dictionary<string, Player>();

    /// <summary>
    /// Keeps the player's best score.
    /// </summary>
    public static void Submit(string uid, string nickname, int score)
    {
        Player player;
        if (!players.TryGetValue(uid, out player))
        {
            player = new Player { uid = uid, nickname = nickname, score = score };
            players[uid] = player;
        }
        if (score > player.score) player.score = score;
    }

    public static void Clear()
    {
        players.Clear();
    }

    /// <summary>
    /// All players, best first.
    /// </summary>
    public static List<Player> Ranked()
    {
        return players.Values.OrderByDescending(p => p.score).ToList();
    }
}
