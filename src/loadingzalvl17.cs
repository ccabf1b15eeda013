/*
 * Loads build scene 11 when a click on this collider is released.
 */
using UnityEngine;

[System.Serializable]
public class loadingzalvl17 : MonoBehaviour
{
public void OnMouseUp()
{ 
Application.LoadLevel(11);
}
}
