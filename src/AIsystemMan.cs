using UnityEngine;

/// <summary>
/// The AI of the Man enemy: clips start with "Enemy".
/// </summary>
public class AIsystemMan : AIsystem {
	protected override string Prefix { get { return "Enemy"; } }
}
