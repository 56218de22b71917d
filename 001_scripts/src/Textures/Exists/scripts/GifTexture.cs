/*
 * Plays a GIF file as an animated texture: Start reads and decodes the file once, then Update adds
 * up frame time and shows the next frame each time the current frame's delay has passed. If the
 * frame set is null, Update does nothing.
 */
using System.IO;
using UnityEngine;

using Gif2Textures;


public class GifTexture : MonoBehaviour 
{
	public string 	m_GifFileName;
	
	public bool 	m_FasterButMoreMemoryUsage;
	
	
	private float		m_Timer;
	private float		m_CurrentDelay;

	private GifFrames	m_GifFrames;
	
	// m_GifFileName is a file path, relative to the working directory.
	void Start () 
	{
		if (!File.Exists(m_GifFileName))
		{
			Debug.LogError("GifTexture: no file " + m_GifFileName);
			return;
		}
		m_GifFrames = new GifFrames(File.ReadAllBytes(m_GifFileName), m_FasterButMoreMemoryUsage);
		if (m_GifFrames.Count == 0)
		{
			Debug.LogError("GifTexture: not a GIF with frames: " + m_GifFileName);
			// Setting the frames to null makes Update skip playback.
			m_GifFrames = null;
			return;
		}
		m_Timer = 0;
		SetNextFrame();
	}
	
	void Update() 
	{
		if (m_GifFrames == null)
			return;
		m_Timer += Time.deltaTime;
		if (m_Timer >= m_CurrentDelay)
		{
			// Subtracting the delay instead of resetting to zero keeps the leftover time, e.g. a
			// timer of 0.13 with a delay of 0.1 carries 0.03 into the next frame.
			m_Timer -= m_CurrentDelay;
			SetNextFrame();
		}
	}
	
	void SetNextFrame()
	{
		Texture2D texture;
		if (!m_GifFrames.GetNextFrame(out texture, out m_CurrentDelay))
			return;
		if (renderer != null)
			renderer.material.mainTexture = texture;
	}
		
}
