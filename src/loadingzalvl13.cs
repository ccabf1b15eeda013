/*
 * Loads build scene 3 when a click on this collider is released.
 */
using UnityEngine;

[System.Serializable]
public class loadingzalvl13 : MonoBehaviour
{
public void OnMouseUp()
{ 
Application.LoadLevel(3);
}
}
