using UnityEngine;

[System.Serializable]
public class TEST : MonoBehaviour 
{

    /// <summary>
    /// Empty lifecycle methods; the component does nothing when attached.
    /// </summary>
    public void Start()
    {
        
    }

    // Update is called once per frame
    public void Update()
    {
        
    }
}
