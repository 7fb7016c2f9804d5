using UnityEngine;

/// <summary>
/// The AI of the OcoultBoss boss: clips start with "OcoultBoss", and its blow knocks the player down
/// with BossDown.
/// </summary>
public class AIsystemOcoultBoss : AIsystem {
	protected override string Prefix { get { return "OcoultBoss"; } }
	protected override string PlayerDown { get { return "BossDown"; } }
}
