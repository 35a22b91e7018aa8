/*
 * Gives the main camera a fixed orthographic projection with a half-height of 4.5 and an aspect of
 * 0.67, so x always spans ±3.015 whatever the screen shape.
 */
using UnityEngine;

public class Cameral1 : MonoBehaviour
{
	
	private  float orthographicSize;
	private  float aspect;
	// Use this for initialization
	void Start()
	{
		aspect=0.67f;
		orthographicSize=4.5f;
		Camera.main.projectionMatrix = Matrix4x4.Ortho(-orthographicSize * aspect, orthographicSize * aspect, -orthographicSize, orthographicSize, camera.nearClipPlane, camera.farClipPlane);
	}
	
	void Update()
	{
		
	}
}
