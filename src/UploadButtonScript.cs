/*
 * On click, the action depends on UploadLevel. Mode 1 saves the editor's adventure, sets LastRoom
 * to 1 and loads scene 3. Mode 2 runs the cartridge save, then posts the Adventure1 preference
 * string through a coroutine started on this component.
 */
using System;
using UnityEngine;

[Serializable]
public class UploadButtonScript : MonoBehaviour
{
  public int UploadLevel;
  public GameObject CartridgeObject;
  public GameObject EditorManagerObject;
  public GameObject HSControllerObject;
  public UploadButtonScript()
  {
    UploadLevel = 1;
  }

  public virtual void Start()
  {
  }

  public virtual void OnMouseDown()
  {
    // Any UploadLevel other than 1 or 2 makes the click do nothing.
    if (UploadLevel == 1)
    {
      EditorManagerObject.GetComponent<EditorManagerScript>().SaveAdventure();
      PlayerPrefs.SetInt("LastRoom", 1);
      Application.LoadLevel(3);
    }
    else
    {
      if (UploadLevel == 2)
      {
        CartridgeObject.GetComponent<CartridgeScript>().SaveCartridgeToStrint();
        String s = PlayerPrefs.GetString("Adventure1");
        StartCoroutine(HSControllerObject.GetComponent<HSController>().postScore(s));
      }
    }
  }

  public virtual void Main()
  {
  }

}
