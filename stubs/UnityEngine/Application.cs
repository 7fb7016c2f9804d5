// Stands in for Unity's engine: Application, level loading at the end of the frame, and quitting.
namespace UnityEngine
{
	public static class Application
	{
		public static int loadedLevel { get; internal set; }

		public static void LoadLevel(int index) { Engine.pendingLevel = index; }

		/// <summary>Sends OnApplicationQuit, keeps the prefs and ends the host's loop.</summary>
		public static void Quit()
		{
			Engine.Broadcast("OnApplicationQuit", null);
			PlayerPrefs.Save();
			Engine.quit = true;
		}
	}
}
