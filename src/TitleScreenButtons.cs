/*
 * Clicking this object's collider loads scene 4 when Button is 1, which is the default, and loads
 * scene 1 for any other value.
 */
using System;
using UnityEngine;

[Serializable]
public class TitleScreenButtons : MonoBehaviour
{
  public int Button;
  public TitleScreenButtons()
  {
    Button = 1;
  }

  public virtual void OnMouseDown()
  {
    if (Button == 1)
    {
      Application.LoadLevel(4);
    }
    else
    {
      Application.LoadLevel(1);
    }
  }

  public virtual void Main()
  {
  }

}
