using UnityEngine;

/// <summary>
/// The AI of the Class02Boss boss: clips start with "Class02Boss", and its blow knocks the player down
/// with BossDown.
/// </summary>
public class AIsystemClass02Boss : AIsystem {
	protected override string Prefix { get { return "Class02Boss"; } }
	protected override string PlayerDown { get { return "BossDown"; } }
}
