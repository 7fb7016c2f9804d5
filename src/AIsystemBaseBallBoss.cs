using UnityEngine;

/// <summary>
/// The AI of the BaseBallBoss boss: clips start with "BaseBallBoss", and its blow knocks the player down
/// with BossDown.
/// </summary>
public class AIsystemBaseBallBoss : AIsystem {
	protected override string Prefix { get { return "BaseBallBoss"; } }
	protected override string PlayerDown { get { return "BossDown"; } }
}
