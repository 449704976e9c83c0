using UnityEngine;

// The water's look for each place (index 0 to 8): its texture and its colour.
public class ChangeWaterMaterial : MonoBehaviour
{
	public Material _waterMaterial;
	public Texture[] _waterTextures;
	public Color[] _waterColors;

	public void ChangeWaterTexture(int piPlace)
	{
		_waterMaterial.mainTexture = _waterTextures[piPlace];
	}

	public void ChangeWaterColor(int piPlace)
	{
		_waterMaterial.SetColor("_Color", _waterColors[piPlace]);
	}
}
