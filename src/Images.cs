using System.Collections;
using UnityEngine;
public class Images : MonoBehaviour
{
	private static Hashtable imageCache = new Hashtable ();
	

	/// <summary>
	/// Gets the texture for the corresponding image id.
	/// </summary>
	/// <returns>
	/// The texture corresponding to the image type
	/// </returns>
	/// <param name='IMAGE_ID'>
	/// texture resource png file for IMAGE_ID is req
	/// </param>
	public static Texture2D getTexture (IMAGE_TYPE IMAGE_ID)
	{
		// The Hashtable indexer gives null for a missing key, so this catches both absent and null
		// entries. A failed load stays null and is retried on the next call.
		if (imageCache [IMAGE_ID] == null) {
			if (imageCache.ContainsKey (IMAGE_ID)) {
				imageCache [IMAGE_ID] = Resources.Load ("TEXTURES/" + IMAGE_ID) as Texture2D;
			} else {
				imageCache.Add (IMAGE_ID, Resources.Load ("TEXTURES/" + IMAGE_ID) as Texture2D);
			}
		}
		return imageCache [IMAGE_ID] as Texture2D;
	}
	/// <summary>
	/// Releases all cached textures
	/// </summary>
	public static void ReleaseAllImages ()
	{
		if (imageCache.Count > 0) {
			imageCache.Clear ();
			// Clearing the cache first drops its references so the unload can free those textures.
			Resources.UnloadUnusedAssets ();
		}
	}

}
