using UnityEngine;

[System.Serializable]
public class ShowGuiInfo : MonoBehaviour
{
	// The latest code that CollectGuiInfo generated on this object.
	public string data;
	
	// CollectGuiInfo sends its code every frame; the console shows it once for each change.
	public virtual void SetData(string data)
	{
		if(data != this.data)
			Debug.Log(data);
		this.data = data;
	}
}
