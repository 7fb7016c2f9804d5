// Building a level, its backgrounds and its camera.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// Builds levels through World.Build, each time a new GameManager whose Create flags and extra
/// scripts are set inside the build callback, then checks the result by tag and child name. It
/// covers which parts Create makes and where it puts the door and player, how each background
/// script textures and shows parts and clears its texture fields, how the camera locks clamp the
/// pivot, and where DialWindowPos puts the manager.
/// </summary>
public class LevelTests
{
	/// <summary>
	/// Flags are set on Create and the scripts added inside the callback, so both are in place when
	/// the build completes; the Create comes out through the closure and stays null if the callback
	/// never ran.
	/// </summary>
	static Create Level(Action<Create> flags, params Type[] scripts)
	{
		Create create = null;
		World.Build(() =>
		{
			GameObject manager = Scenes.GameManager();
			create = manager.GetComponent<Create>();
			flags(create);
			foreach (Type script in scripts) manager.AddComponent(script);
		});
		return create;
	}

	[Fact]
	public void CreateBuildsWhatItsFlagsPick()
	{
		// Front and passage with a door at x 3 and the player at (1, 2) turned 90 degrees: turning
		// forward (0, 0, 1) by 90 about y gives (1, 0, 0), hence the forward x of 1.
		Level(c => { c.FrontType = true; c.PassageType = true; c.FrontDoor = true; c.DoorX = 3; c.PlayerX = 1; c.PlayerZ = 2; c.PlayerRot = 90; });
		Assert.NotNull(GameObject.FindGameObjectWithTag("FrontType"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("PassageType"));
		Assert.Null(GameObject.FindGameObjectWithTag("RoomType"));
		Assert.Null(GameObject.FindGameObjectWithTag("GroundType"));
		Assert.Equal(3f, GameObject.Find("FrontDoor(Clone)").transform.position.x);
		Transform player = World.Player.transform;
		Assert.Equal(1f, player.position.x, 3);
		Assert.Equal(2f, player.position.z, 3);
		Assert.Equal(1f, player.TransformDirection(Vector3.forward).x, 3);
		Assert.NotNull(GameObject.FindGameObjectWithTag("CameraPivot"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("GameController"));
		Assert.NotNull(GameObject.Find("Light(Clone)"));

		// The parts of the earlier build do not carry over into this one.
		Level(c => { c.RoomTYpe = true; c.PlayGroundType = true; });
		Assert.Null(GameObject.FindGameObjectWithTag("FrontType"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("RoomType"));
		Assert.NotNull(GameObject.FindGameObjectWithTag("GroundType"));
		Assert.Null(GameObject.Find("FrontDoor(Clone)"));
	}

	/// <summary>
	/// Each background script paired with the level type whose parts it dresses; the type picks the
	/// Create flag and the child list in parts.
	/// </summary>
	public static readonly TheoryData<Type, string> Backgrounds = new TheoryData<Type, string>
	{
		{ typeof(FrontBg), "FrontType" }, { typeof(FrontnightBg), "FrontType" },
		{ typeof(GameBossBg), "RoomType" }, { typeof(KendoBossBg), "RoomType" }, { typeof(KendoJymBg), "RoomType" },
		{ typeof(KendoLobbyBg), "RoomType" }, { typeof(KendoLockerBg), "RoomType" }, { typeof(MasterroomBg), "RoomType" },
		{ typeof(OcoultBossBg), "RoomType" }, { typeof(BaseballBossBg), "GroundType" },
		{ typeof(GamePassageBg), "PassageType" }, { typeof(KendoPassage), "PassageType" }, { typeof(BossPassageBg), "PassageType" },
		{ typeof(MasterStreetBg), "PassageType" }, { typeof(BaseballPassageBg), "PassageType" }, { typeof(OcoultPassageBg), "PassageType" },
	};

	static readonly Dictionary<string, string[]> parts = new Dictionary<string, string[]>
	{
		{ "FrontType", new[] { "FrontType" } },
		{ "RoomType", new[] { "RoomType", "ClassroomFlower", "PassageFlawer", "PassageWall", "PassageWindow", "Test" } },
		{ "PassageType", new[] { "PassageWall", "PassageMiddle", "PassageFlawer", "PassageStair", "PassageDoor", "PassageBg", "GamePassageBg", "SchoolPassage02", "BaseballPassage" } },
		{ "GroundType", new[] { "groundBack", "groundLeft", "groundRight", "SchoolPlayground" } },
	};

	/// <summary>
	/// FindChild looks only at direct children; a missing tag throws here, while a missing child
	/// returns null and fails at the caller.
	/// </summary>
	static Transform Part(string type, string name)
	{
		return GameObject.FindGameObjectWithTag(type).transform.FindChild(name);
	}

	[Theory, MemberData(nameof(Backgrounds))]
	public void BackgroundTexturesItsPartsAndReleaseDropsTheFields(Type script, string type)
	{
		Level(c => { c.FrontType = type == "FrontType"; c.RoomTYpe = type == "RoomType"; c.PassageType = type == "PassageType"; c.PlayGroundType = type == "GroundType"; }, script);
		Component bg = GameObject.FindGameObjectWithTag("GameManager").GetComponent(script);
		var fields = new List<FieldInfo>();
		var loaded = new HashSet<Texture>();
		// Collects the script's non-public instance Texture fields; loaded keeps those set by the
		// build.
		foreach (FieldInfo f in script.GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
			if (f.FieldType == typeof(Texture))
			{
				fields.Add(f);
				if (f.GetValue(bg) != null) loaded.Add((Texture)f.GetValue(bg));
			}
		List<Texture> textures = Textures(type);
		Assert.NotEmpty(textures);
		// Each texture found on the parts must be the same object as one held in a field.
		foreach (Texture t in textures) Assert.Contains(t, loaded);

		// Release drops the script's fields; the materials keep their textures.
		foreach (MethodInfo m in script.GetMethods())
			if (m.Name.EndsWith("Release")) m.Invoke(bg, null);
		// Every public method ending in Release, inherited ones included, has just run with no
		// arguments.
		foreach (FieldInfo f in fields) Assert.Null(f.GetValue(bg));
		// The lists are compared element by element in parts order, so the materials hold the same
		// textures after the fields are cleared.
		Assert.Equal(textures, Textures(type));
	}

	static List<Texture> Textures(string type)
	{
		var textures = new List<Texture>();
		foreach (string name in parts[type])
		{
			// Parts without a main texture are skipped.
			Texture t = Part(type, name).renderer.material.mainTexture;
			if (t != null) textures.Add(t);
		}
		return textures;
	}

	/// <summary>
	/// Like Level, but only the room and passage flags are set, and set fills in the script right
	/// after AddComponent, inside the same callback.
	/// </summary>
	static T Bg<T>(string type, Action<T> set) where T : Component
	{
		T script = null;
		World.Build(() =>
		{
			GameObject manager = Scenes.GameManager();
			Create c = manager.GetComponent<Create>();
			c.RoomTYpe = type == "RoomType";
			c.PassageType = type == "PassageType";
			script = manager.AddComponent<T>();
			set(script);
		});
		return script;
	}

	/// <summary>
	/// activeSelf is the part's own flag, so a part under an inactive parent still counts as shown.
	/// </summary>
	static bool Shown(string type, string name) { return Part(type, name).gameObject.activeSelf; }

	[Fact]
	public void FlagsShowAndHidePartsAndShadersSetTheQueues()
	{
		Bg<GamePassageBg>("PassageType", s => { s.isdoor = true; s.DoorPos = 4; s.DoorMirror = -1; });
		Material wall = Part("PassageType", "PassageWall").renderer.material;
		Assert.Equal("GamePassagebgF", wall.mainTexture.name);
		Assert.Equal(12f, wall.mainTextureScale.x);
		Assert.Equal(4f, wall.mainTextureScale.y);
		Assert.Equal("Transparent/VertexLit", wall.shader.name);
		// 3000 is Unity's Transparent queue.
		Assert.Equal(3000, wall.renderQueue);
		Assert.True(Shown("PassageType", "PassageDoor"));
		Assert.Equal(4f, Part("PassageType", "PassageDoor").position.x, 3);
		Assert.Equal(-1f, Part("PassageType", "PassageDoor").localScale.x);
		Assert.False(Shown("PassageType", "PassageStair"));
		Assert.False(Shown("PassageType", "PassageBg"));
		Bg<GamePassageBg>("PassageType", s => s.isdoor = false);
		Assert.False(Shown("PassageType", "PassageDoor"));

		Bg<MasterStreetBg>("PassageType", s => { s.DoorPos = 4; s.DoorMirror = -1; });
		Assert.True(Shown("PassageType", "PassageDoor"));

		Bg<KendoPassage>("PassageType", s => s.isstair = true);
		Assert.True(Shown("PassageType", "PassageStair"));
		// KendoPassage orders its parts by queue: floor at 2000, the Geometry queue, then middle
		// at 2998 and wall at 2999, just under 3000, so they draw in that order.
		Assert.Equal(2999, Part("PassageType", "PassageWall").renderer.material.renderQueue);
		Assert.Equal(2998, Part("PassageType", "PassageMiddle").renderer.material.renderQueue);
		Assert.Equal(2000, Part("PassageType", "PassageFlawer").renderer.material.renderQueue);
		Bg<KendoPassage>("PassageType", s => s.isstair = false);
		Assert.False(Shown("PassageType", "PassageStair"));

		Bg<BossPassageBg>("PassageType", s => { s.one = true; s.tree = true; });
		Assert.True(Shown("PassageType", "BaseballPassage"));
		Assert.False(Shown("PassageType", "SchoolPassage02"));
		Assert.True(Shown("PassageType", "GamePassageBg"));
		Assert.Equal(2997, Part("PassageType", "GamePassageBg").renderer.material.renderQueue);

		Bg<MasterroomBg>("RoomType", s => s.istest = true);
		Assert.False(Shown("RoomType", "Test"));
		Assert.False(Shown("RoomType", "PassageWall"));
		Bg<MasterroomBg>("RoomType", s => s.istest = false);
		Assert.True(Shown("RoomType", "Test"));
	}

	[Fact]
	public void CameraLocksClampThePivotAndTheAngleIsFixed()
	{
		// Each case: lock script, where the player is put, where the pivot must be one frame
		// later. The bounds follow: front x within plus or minus 3.5 and z at least -1.4; room z
		// at least -3.8; passage x from -30 to 28 and z at least -1.4; ground z at least -15.
		// Points inside stay, as (2, 1) does.
		var cases = new[]
		{
			Tuple.Create(typeof(FrontCameraLock), new Vector3(-5, 0, -2), new Vector3(-3.5f, 0, -1.4f)),
			Tuple.Create(typeof(FrontCameraLock), new Vector3(5, 0, 1), new Vector3(3.5f, 0, 1)),
			Tuple.Create(typeof(FrontCameraLock), new Vector3(2, 0, -2), new Vector3(2, 0, -1.4f)),
			Tuple.Create(typeof(FrontCameraLock), new Vector3(2, 0, 1), new Vector3(2, 0, 1)),
			Tuple.Create(typeof(RoomCameraLock), new Vector3(1, 0, -6), new Vector3(1, 0, -3.8f)),
			Tuple.Create(typeof(PassageCameraLock), new Vector3(35, 0, 0), new Vector3(28, 0, 0)),
			Tuple.Create(typeof(PassageCameraLock), new Vector3(-31, 0, -3), new Vector3(-30, 0, -1.4f)),
			Tuple.Create(typeof(GroundCameraLock), new Vector3(3, 0, -20), new Vector3(3, 0, -15)),
		};
		foreach (var c in cases)
		{
			Level(f => { }, c.Item1);
			World.Player.transform.position = c.Item2;
			EngineHost.Frame();
			Vector3 pivot = GameObject.FindGameObjectWithTag("CameraPivot").transform.position;
			Assert.Equal(c.Item3.x, pivot.x, 3);
			Assert.Equal(c.Item3.z, pivot.z, 3);
		}

		// Read from the last level built, the ground lock: the camera sits 5 up and 5.5 back under
		// Offset, and a forward y of -sin 40 degrees, about -0.643, means it looks down at 40
		// degrees.
		Transform camera = GameObject.FindGameObjectWithTag("CameraPivot").transform.FindChild("Offset").FindChild("Camera");
		Assert.Equal(5f, camera.localPosition.y, 3);
		Assert.Equal(-5.5f, camera.localPosition.z, 3);
		Vector3 look = camera.TransformDirection(Vector3.forward);
		Assert.Equal(-(float)Math.Sin(40 * Math.PI / 180), look.y, 3);
	}

	[Fact]
	public void DialWindowStartsWhereThePlayerIs()
	{
		Level(c => { c.PlayerX = 2; c.PlayerZ = -1; }, typeof(DialWindowPos));
		Vector3 at = GameObject.FindGameObjectWithTag("GameManager").transform.position;
		Assert.Equal(2f, at.x, 3);
		Assert.Equal(-1f, at.z, 3);
	}
}
