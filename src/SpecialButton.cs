using UnityEngine;

/// <summary>
/// The special attack button: the same tap counting as Attackbutton, on its own GUITexture.
/// </summary>
public class SpecialButton : Attackbutton {
}
