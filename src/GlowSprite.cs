/*
 * Animates a 4x4 sprite sheet by setting the material's main texture offset and scale each frame,
 * picking the cell from elapsed time at 16 frames per second.
 */
using UnityEngine;


public class GlowSprite : MonoBehaviour {

	private int StartFrame;
	private int numberOfFrames = 16;
	private int numberOfColumns = 4;
	private int numberOfRows = 4;
	public int currentframe;
	public float framesPerSecond = 16.0f;

	void Start () {
		framesPerSecond = 16.0f;
		updateAnimation();
	}

	public void Update () {
		updateAnimation();
	}


	private void updateAnimation(){
		try{
		currentframe = (int)(Time.time * framesPerSecond % numberOfFrames)+StartFrame;
		Vector2 size = new Vector2(1.0f / numberOfColumns, 1.0f/numberOfRows);
		int uIndex = currentframe % numberOfColumns;
		int vIndex = currentframe / numberOfColumns;
		// Frame 4 gives column 0, row 1, offset (0, 0.5); rows run downward from the top edge.
		Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);
		renderer.material.SetTextureOffset ("_MainTex", offset);
		renderer.material.SetTextureScale  ("_MainTex", size);
		}catch(System.Exception e){
			Debug.Log("Exception at SkunckAnimation->drawFrame()"+e);
		}
		
	}
}
