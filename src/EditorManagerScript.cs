/*
 * Keeps a fixed board of 36 tile objects in step with one string stored in PlayerPrefs, and tracks
 * which tile mode the editor has selected. Start calls LoadAdventure, which reads the string under
 * the key "Adventure1" or a built-in default, turns each of its first 36 characters into a digit,
 * hands it to the matching tile's TileScript and calls BuildTile. SaveAdventure walks the same
 * tiles in the same order, Tile1 to Tile36, and writes their TileMode values back under that key
 * as one concatenated string. Update maps the number keys to EditorTileMode and asks the
 * TileAnzeigeScript display to refresh after each change.
 */
using Boo.Lang.Runtime;
using System;
using UnityEngine;

[Serializable]
public class EditorManagerScript : MonoBehaviour
{
	/// <summary>
	/// Mode currently selected in the editor. The constructor starts it at 1, and Update sets it to
	/// a value from 0 to 9 when a number key is pressed.
	/// </summary>
	public int EditorTileMode;

	/// <summary>
	/// Must carry a TileAnzeigeScript component, which Update looks up every frame. If this
	/// reference is unassigned, every frame fails. If only the component is missing, the failure
	/// comes only when a number key leads to the Anzeigen call.
	/// </summary>
	public GameObject TileAnzeigenObject;

	/// <summary>
	/// Tile1 through Tile36 each need a TileScript component. Their numbering is the character
	/// order of the saved string: Tile1 is character 0 and Tile36 is character 35.
	/// </summary>
	public GameObject Tile1;

	public GameObject Tile2;

	public GameObject Tile3;

	public GameObject Tile4;

	public GameObject Tile5;

	public GameObject Tile6;

	public GameObject Tile7;

	public GameObject Tile8;

	public GameObject Tile9;

	public GameObject Tile10;

	public GameObject Tile11;

	public GameObject Tile12;

	public GameObject Tile13;

	public GameObject Tile14;

	public GameObject Tile15;

	public GameObject Tile16;

	public GameObject Tile17;

	public GameObject Tile18;

	public GameObject Tile19;

	public GameObject Tile20;

	public GameObject Tile21;

	public GameObject Tile22;

	public GameObject Tile23;

	public GameObject Tile24;

	public GameObject Tile25;

	public GameObject Tile26;

	public GameObject Tile27;

	public GameObject Tile28;

	public GameObject Tile29;

	public GameObject Tile30;

	public GameObject Tile31;

	public GameObject Tile32;

	public GameObject Tile33;

	public GameObject Tile34;

	public GameObject Tile35;

	public GameObject Tile36;

	public GameObject Cartridge;

	public EditorManagerScript()
	{
		// Starting value of EditorTileMode, used until a number key is pressed.
		EditorTileMode = 1;
	}

	public virtual void Start()
	{
		// Loading here builds the tiles from saved or default data when the scene starts, before
		// this script's first Update.
		LoadAdventure();
	}

	public virtual void Update()
	{
		// The component is fetched again on every frame rather than cached, so a changed
		// TileAnzeigenObject reference takes effect on the next frame.
		TileAnzeigeScript tileAnzeigeScript = (TileAnzeigeScript)TileAnzeigenObject.GetComponent(typeof(TileAnzeigeScript));
		// The else-if chain handles at most one number key per frame. If several keys go down in
		// the same frame, the lowest of 1 to 9 wins and 0 is checked last. Each branch stores the
		// key's digit in EditorTileMode first, then calls Anzeigen, so the display is refreshed
		// after the mode has changed.
		if (Input.GetKeyDown(KeyCode.Alpha1))
		{
			EditorTileMode = 1;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha2))
		{
			EditorTileMode = 2;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha3))
		{
			EditorTileMode = 3;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha4))
		{
			EditorTileMode = 4;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha5))
		{
			EditorTileMode = 5;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha6))
		{
			EditorTileMode = 6;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha7))
		{
			EditorTileMode = 7;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha8))
		{
			EditorTileMode = 8;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha9))
		{
			EditorTileMode = 9;
			tileAnzeigeScript.Anzeigen();
		}
		else if (Input.GetKeyDown(KeyCode.Alpha0))
		{
			// The 0 key sets mode 0, so the selectable modes run from 0 to 9.
			EditorTileMode = 0;
			tileAnzeigeScript.Anzeigen();
		}
	}

	/// <summary>
	/// Builds the save string by appending each tile's TileMode in board order with the Boo runtime
	/// addition, which joins the value's text form to the string. For example, modes 2, 2 and 1 on
	/// Tile1 to Tile3 give "221" so far. Values round-trip only when each is written as a single
	/// digit from 0 to 9, because LoadAdventure reads back exactly one character per tile.
	/// </summary>
	public virtual void SaveAdventure()
	{
		// Starts empty, so the finished string holds only the tile values with no separators or
		// header.
		string text = string.Empty;
		Debug.Log(RuntimeServices.op_Addition("Start Adventure Data: ", text));
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile1.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile2.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile3.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile4.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile5.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile6.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile7.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile8.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile9.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile10.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile11.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile12.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile13.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile14.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile15.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile16.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile17.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile18.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile19.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile20.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile21.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile22.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile23.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile24.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile25.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile26.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile27.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile28.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile29.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile30.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile31.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile32.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile33.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile34.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile35.GetComponent(typeof(TileScript))).TileMode);
		text = RuntimeServices.op_Addition(text, ((TileScript)Tile36.GetComponent(typeof(TileScript))).TileMode);
		Debug.Log(RuntimeServices.op_Addition("My Adventure Data: ", text));
		// The key is fixed, so each save replaces the previous adventure. No PlayerPrefs.Save call
		// follows here, so the value is written to disk whenever Unity next saves PlayerPrefs.
		PlayerPrefs.SetString("Adventure1", text);
	}

	/// <summary>
	/// Rebuilds all 36 tiles from a digit string, one character per tile in the same order
	/// SaveAdventure writes them. Each tile's TileScript gets its TileMode set and then BuildTile
	/// called.
	/// </summary>
	public virtual void LoadAdventure()
	{
		string text = string.Empty;
		// When no save exists, the built-in default string is used, so a first run still gets a
		// full board.
		if (PlayerPrefs.HasKey("Adventure1"))
		{
			text = PlayerPrefs.GetString("Adventure1");
		}
		else
		{
			// The steps below read only the first 36 characters of this default.
			text = "222222222222222222222222222222222222111";
		}
		// Character index into text. It goes up by one after each tile, so TileN reads character
		// N-1.
		int num = 0;
		// The single char is turned into a one-character string so int.Parse can read it:
		// character '2' becomes "2" and then the integer 2. A non-digit character makes int.Parse
		// throw FormatException, and a string shorter than 36 characters makes the indexer throw
		// IndexOutOfRangeException. Either one stops the load partway, with earlier tiles already
		// rebuilt and later ones left as they were.
		string text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		int tileMode = int.Parse(text2);
		// Tile1's TileScript receives the parsed digit before BuildTile is called on it. The same
		// read, parse, assign and build steps repeat for Tile2 to Tile36, with num one higher each
		// time.
		TileScript tileScript = (TileScript)Tile1.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile2.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile3.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile4.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile5.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile6.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile7.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile8.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile9.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile10.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile11.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile12.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile13.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile14.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile15.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile16.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile17.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile18.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile19.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile20.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile21.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile22.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile23.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile24.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile25.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile26.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile27.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile28.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile29.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile30.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile31.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile32.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile33.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile34.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile35.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		num++;
		// Tile36 reads character 35, and num is not advanced after it, so characters from index 36
		// on are never parsed.
		text2 = RuntimeServices.op_Addition(string.Empty, text[num]);
		tileMode = int.Parse(text2);
		tileScript = (TileScript)Tile36.GetComponent(typeof(TileScript));
		tileScript.TileMode = tileMode;
		tileScript.BuildTile();
		// Logs the whole source string, including any characters past the 36 that were read.
		Debug.Log(RuntimeServices.op_Addition("My Adventure Data: ", text));
	}

	public virtual void Main()
	{
	}
}
