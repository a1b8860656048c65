using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Each job driven through the player's levels and commands. One class: PlayerPrefs, Input and the open level are shared.
public class JobTests
{
	/// <summary>
	/// Takes everything written to the console, so tests can look for sounds, server answers and
	/// logged errors.
	/// </summary>
	StringWriter output = new StringWriter();

	/// <summary>
	/// xUnit makes a new instance for each test, so this resets the statics left behind by the
	/// previous test.
	/// </summary>
	public JobTests()
	{
		PlayerPrefs.DeleteAll();
		Input.mouseButton0 = false;
		Screen.showCursor = true;
		Time.time = 0;
		Console.SetOut(output);
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so this throws NullReferenceException when the named
	/// object is hidden or gone.
	/// </summary>
	static T Get<T>(string name) where T : Component
	{
		return GameObject.Find(name).GetComponent<T>();
	}

	/// <summary>
	/// True only when an active object of that name is in the open level; hidden tile variants
	/// count as absent.
	/// </summary>
	static bool Shows(string name)
	{
		return GameObject.Find(name) != null;
	}

	[Fact]
	public void TitlePlayOpensShelfAndEditorOpensEditor()
	{
		Player.Open(0);
		Player.Run("click Play");
		Assert.Equal(4, Application.loadedLevel);
		Player.Open(0);
		Player.Run("click Editor");
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void CursorFollowsMouseAndShowsPressedTextureWhileButtonIsDown()
	{
		Player.Open(0);
		Assert.False(Screen.showCursor);
		Player.Run("mouse 100 200");
		// The rect is a 32 pixel square centred on the mouse, with y flipped against Screen.height
		// 600: x = 100 - 16 = 84, y = 600 - 200 - 16 = 384.
		Assert.Equal(new Rect(84, 384, 32, 32), GUI.drawnRect);
		Assert.Equal("Cursor1", GUI.drawnTexture.name);
		Player.Run("press");
		Assert.Equal("Cursor2", GUI.drawnTexture.name);
		Player.Run("release");
		Assert.Equal("Cursor1", GUI.drawnTexture.name);
	}

	[Fact]
	public void HeroAnimationStepsThroughTheSheetWithTime()
	{
		Player.Open(2);
		Time.time = 0.5f;
		Player.Run("frame");
		Material material = Get<Renderer>("HeroAnimation").material;
		// At half a second the expected offset is cell 5 of a 24-cell strip, and the scale is one
		// cell wide and the full height.
		Assert.Equal(5f / 24, material.mainTextureOffset.x, 5);
		Assert.Equal(1f / 24, material.mainTextureScale.x, 5);
		Assert.Equal(1f, material.mainTextureScale.y, 5);
	}

	[Fact]
	public void EditorShowsSavedAdventureOrTile2EverywhereWhenNothingIsSaved()
	{
		Player.Open(1);
		Assert.All(Enumerable.Range(1, 36), i => Assert.True(Shows("Tile" + i + " variant 2")));
		Assert.False(Shows("Tile1 variant 1"));

		// 36 tile digits followed by three more: tiles 1 to 10 get modes 0 to 9 and the rest get
		// 2.
		PlayerPrefs.SetString("Adventure1", "0123456789" + new string('2', 26) + "111");
		Player.Open(1);
		Assert.All(Enumerable.Range(1, 10), i => Assert.True(Shows("Tile" + i + " variant " + (i - 1))));
		Assert.False(Shows("Tile2 variant 2"));
	}

	[Fact]
	public void KeysAndButtonsPickTheTileTypeAndThePreviewShowsIt()
	{
		Player.Open(1);
		Player.Run("key 5");
		Assert.Equal(5, Get<EditorManagerScript>("EditorManager").EditorTileMode);
		Assert.True(Shows("TileAnzeige variant 5"));
		Player.Run("click Button0");
		Assert.Equal(0, Get<EditorManagerScript>("EditorManager").EditorTileMode);
		Assert.True(Shows("TileAnzeige variant 0"));
		Assert.False(Shows("TileAnzeige variant 5"));
	}

	[Fact]
	public void ClickedTileTakesThePickedType()
	{
		Player.Open(1);
		Player.Run("key 7");
		Player.Run("click Tile12");
		Assert.Equal(7, Get<TileScript>("Tile12").TileMode);
		Assert.True(Shows("Tile12 variant 7"));
		Assert.False(Shows("Tile12 variant 2"));
	}

	[Fact]
	public void UploadInTheEditorSavesTheAdventureAndOpensTheMaker()
	{
		Player.Open(1);
		Player.Run("key 9");
		Player.Run("click Tile36");
		Player.Run("click Upload");
		// Only tile 36 was painted, so the saved code is 35 twos followed by a 9.
		Assert.Equal(new string('2', 35) + "9", PlayerPrefs.GetString("Adventure1"));
		Assert.Equal(1, PlayerPrefs.GetInt("LastRoom"));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Theory]
	[InlineData("Cartridge")]
	[InlineData("Cover")]
	[InlineData("CoverArt")]
	public void MakerArrowsStepEachPartAndWrapBothWays(string part)
	{
		Player.Open(3);
		CartridgeScript cartridge = Get<CartridgeScript>("Cartridge");
		Func<int> value = () => (int)typeof(CartridgeScript).GetField(part).GetValue(cartridge);
		Player.Run("click " + part + "Down");
		// Each part starts at 1, so one Down gives 0 and a second wraps round to 9; Up from 9
		// wraps back to 0.
		Assert.Equal(0, value());
		Player.Run("click " + part + "Down");
		Assert.Equal(9, value());
		Assert.True(Shows("Cartridge " + part + "Object9"));
		Assert.False(Shows("Cartridge " + part + "Object0"));
		Player.Run("click " + part + "Up");
		Assert.Equal(0, value());
		Assert.True(Shows("Cartridge " + part + "Object0"));
		Assert.False(Shows("Cartridge " + part + "Object9"));
	}

	[Fact]
	public async Task UploadInTheMakerSendsTheAdventureWithItsPartsToTheServer()
	{
		// Port 0 lets the system pick a free port; the task reads the request line and answers
		// with a minimal HTTP 200 reply carrying OK.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Task<string> request = Task.Run(() =>
		{
			using TcpClient client = listener.AcceptTcpClient();
			NetworkStream stream = client.GetStream();
			string line = new StreamReader(stream).ReadLine();
			stream.Write(Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 2\r\nConnection: close\r\n\r\nOK"));
			return line;
		});
		Environment.SetEnvironmentVariable("ADVENTURE_SERVER_URL", "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/add?");
		Player.Open(3);
		Player.Run("click CartridgeUp");
		Player.Run("click Upload");
		listener.Stop();
		// The 36 untouched tiles followed by the parts; the Cartridge part is 2 after one Up from
		// 1.
		string code = new string('0', 36) + "211";
		Assert.Equal(code, PlayerPrefs.GetString("Adventure1"));
		// The request line is "GET <path> HTTP/1.1", so the trailing space shows the code went
		// through whole; digits pass through EscapeURL unchanged.
		Assert.StartsWith("GET /add?code=" + code + " ", await request);
		Assert.Contains("Server: OK", output.ToString());
	}

	[Fact]
	public void UploadWithNoServerLogsTheErrorAndTheGameGoesOn()
	{
		PlayerPrefs.SetString("Adventure1", new string('3', 36));
		// Nothing listens on loopback port 1, so the GET fails and WWW keeps the error message
		// instead of throwing.
		Environment.SetEnvironmentVariable("ADVENTURE_SERVER_URL", "http://127.0.0.1:1/add?");
		Player.Open(3);
		Player.Run("click Upload");
		// A second upload still gives 36 tile digits and three part digits: the parts are not
		// added twice.
		Player.Run("click Upload");
		Assert.Equal(new string('3', 36) + "111", PlayerPrefs.GetString("Adventure1"));
		Assert.Contains("There was an error posting the adventure", output.ToString());
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void ShelfScrollsForwardAndBackButNeverBackPastTheStart()
	{
		Player.Open(4);
		Transform transform = GameObject.Find("Cartridge1").transform;
		Player.Run("axis 1");
		// Scrolling back at the start leaves z at 0; each later step moves the shelf 18 units, by
		// axis or by wheel alike.
		Assert.Equal(0, transform.position.z);
		Player.Run("axis -1");
		Assert.Equal(18, transform.position.z, 3);
		Player.Run("wheel -1");
		Assert.Equal(36, transform.position.z, 3);
		Player.Run("wheel 1");
		Assert.Equal(18, transform.position.z, 3);
	}

	[Fact]
	public void ClickOnAShelfCartridgePlaysItsAdventure()
	{
		Player.Open(4);
		string code = Get<CartridgeScript>("Cartridge2").MyAdventureCode;
		Player.Run("click Cartridge2");
		Assert.Equal(code, PlayerPrefs.GetString("CurrentAdventure"));
		// LastRoom 4 is kept so Back from the adventure returns to the shelf.
		Assert.Equal(4, PlayerPrefs.GetInt("LastRoom"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void CartridgeInTheMakerIgnoresClicksAndScrolling()
	{
		Player.Open(3);
		Player.Run("axis -1");
		Player.Run("click Cartridge");
		Assert.Equal(0, GameObject.Find("Cartridge").transform.position.z);
		Assert.False(PlayerPrefs.HasKey("CurrentAdventure"));
		Assert.Equal(3, Application.loadedLevel);
	}

	[Fact]
	public void BackOpensTheTitleOrTheLastRoom()
	{
		Player.Open(1);
		Player.Run("click Back");
		// Nothing is stored under LastRoom here, and PlayerPrefs.GetInt gives 0 for a missing key,
		// the title's level.
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt("LastRoom", 4);
		Player.Open(2);
		Player.Run("click Back");
		Assert.Equal(4, Application.loadedLevel);
	}

	[Fact]
	public void DoorOpensWithAKeyAndStaysWithNone()
	{
		Player.Open(2);
		Player.Run("touch Door");
		Assert.Equal(0, Get<GameManagerScript>("GameManager").Key);
		Assert.Equal("HP: 3  Keys: 0", Get<GUIText>("HUD").text);
		Assert.Contains("Sound: DoorSound", output.ToString());
		Assert.False(Shows("Door"));

		Player.Open(2);
		// With no key the door must stay and the key count must not go below 0.
		Get<GameManagerScript>("GameManager").Key = 0;
		Player.Run("touch Door");
		Assert.True(Shows("Door"));
		Assert.Equal(0, Get<GameManagerScript>("GameManager").Key);
	}

	[Fact]
	public void EnemyCostsOneHPAndTheHeroIsGoneAtZero()
	{
		Player.Open(2);
		Player.Run("touch Enemy");
		Assert.Equal("HP: 2  Keys: 1", Get<GUIText>("HUD").text);
		Assert.True(Shows("HeroSlash"));
		Assert.True(Shows("SlashEffect"));
		Assert.Contains("Sound: SlashSound", output.ToString());
		Assert.False(Shows("Enemy"));
		Assert.True(Shows("HeroAnimation"));

		Player.Open(2);
		// One more hit brings HP to 0, and the hero's animation is taken out of the level.
		Get<GameManagerScript>("GameManager").HP = 1;
		Player.Run("touch Enemy");
		Assert.Equal(0, Get<GameManagerScript>("GameManager").HP);
		Assert.False(Shows("HeroAnimation"));
	}
}
