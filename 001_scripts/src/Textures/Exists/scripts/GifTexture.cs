using UnityEngine;

using Gif2Textures;


public class GifTexture : MonoBehaviour 
{
	public string 	m_GifFileName;
	
	public bool 	m_FasterButMoreMemoryUsage;
	
	
	private float		m_Timer;
	private float		m_CurrentDelay;

	private GifFrames	m_GifFrames;
	
	void Start () 
	{
	}
	
	void Update() 
	{
	}
	
	void SetNextFrame()
	{
	}
		
}
