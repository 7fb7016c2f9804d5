using UnityEngine;

/// <summary>
/// The AI of the Class01Boss boss: clips start with "Class01Boss", and its blow knocks the player down
/// with BossDown.
/// </summary>
public class AIsystemClass01Boss : AIsystem {
	protected override string Prefix { get { return "Class01Boss"; } }
	protected override string PlayerDown { get { return "BossDown"; } }
}
