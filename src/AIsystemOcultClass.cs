using UnityEngine;

/// <summary>
/// The AI of the OcultClass enemy: clips start with "Enemy".
/// </summary>
public class AIsystemOcultClass : AIsystem {
	protected override string Prefix { get { return "Enemy"; } }
}
