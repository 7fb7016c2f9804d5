using UnityEngine;

/// <summary>
/// The AI of the Kendo enemy: clips start with "KendoClass".
/// </summary>
public class AIsystemKendo : AIsystem {
	protected override string Prefix { get { return "KendoClass"; } }
}
