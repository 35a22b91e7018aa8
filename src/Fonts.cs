/*
 * Draws an integer from digit textures that are loaded from Resources on first use and cached in
 * static fields.
 */
using UnityEngine;

public class Fonts  
{
	static Texture2D[] digits;
	static int totalDigits = 7;
	static Texture minusTex;
	public static void drawNumber(float xPos , float yPos , float width , float height , int number )
	{
		if(digits == null)
		{
			digits = new Texture2D[ 11 ];
			for(int i = 0 ; i <= 9 ; i++)
			{
			digits[i] = Resources.Load("Numbers/" + i) as Texture2D;
			}
		}

		if( minusTex == null )
		{
			minusTex = Resources.Load("Numbers/d") as Texture2D;
		}
		string numberString = string.Empty + Mathf.Abs( number );
		int strLen = numberString.Length;
		
		int i1 = 0;
		
		// The minus sign sits one width left of xPos. For -42 at x 100 and width 20 it draws at
		// 80, then 4 at 100 and 2 at 120.
		if(number < 0)
		{
			GUI.DrawTexture(new Rect(xPos - width , yPos , width , height), minusTex);
		}
		
		// Stops after totalDigits characters, so 12345678 shows as 1234567.
		for( ; i1 < strLen && i1 < totalDigits ; i1++)
		{
			GUI.DrawTexture(new Rect(xPos + i1 * width , yPos , width , height), digits[int.Parse(numberString.Substring(i1,1))]);
		}
	}
}
