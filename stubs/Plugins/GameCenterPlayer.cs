// Stand-in for the iOS native plug-in's Game Center player: the signed-in player's id and alias.
public class GameCenterPlayer {

	public string playerId;
	public string alias;
}
