using UnityEngine;

/// <summary>
/// The AI of the Boss boss: clips start with "Boss", and its blow knocks the player down
/// with BossDown.
/// </summary>
public class AIsystemBoss : AIsystem {
	protected override string Prefix { get { return "Boss"; } }
	protected override string PlayerDown { get { return "BossDown"; } }
}
