// Stands in for Unity's engine: key codes (the Android back key arrives as Escape).
namespace UnityEngine
{
	public enum KeyCode { None = 0, Escape = 27 }
}
