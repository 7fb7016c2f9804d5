using UnityEngine;

/// <summary>
/// The AI of the BaseBallClass enemy: clips start with "BaseBallClass".
/// </summary>
public class AIsystemBaseBallClass : AIsystem {
	protected override string Prefix { get { return "BaseBallClass"; } }
}
