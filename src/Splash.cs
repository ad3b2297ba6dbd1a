/*
 * Shows splash0.jpg and then splash1.jpg from StreamingAssets. Each image fades in over 1 s,
 * holds, then fades out, after which the menu is revealed. LoadSprite reads a file through WWW and
 * hands the callback a sprite, or null on error. Update runs the timer only while a sprite is
 * assigned.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Collections;
using UnityEngine.Events;

public class Splash : MonoBehaviour {
	Image splash;
	float t;
	int splashid;
	public IEnumerator LoadSprite(string filename, UnityAction<Sprite> fnc) {
		Texture texture = null;  
		Sprite sprite = null;
		
		string absoluteImagePath = System.IO.Path.Combine(Application.streamingAssetsPath, filename);  
		string finalPath = "file://" + absoluteImagePath;
		
		WWW localFile = new WWW(finalPath);
		
		yield return localFile; 
		texture = localFile.texture;
		if (string.IsNullOrEmpty(localFile.error) && localFile.texture!=null) {
			sprite = Sprite.Create((texture as Texture2D), new Rect(0.0f, 0.0f, texture.width, texture.height), new Vector2(0, 0));
		}
		if (fnc!=null) { 
			fnc(sprite); 
		}
	}
	void Start () {
		splash = gameObject.GetComponent<Image>();
		splash.color = Color.black;
		splashid = 0;
		t = 0;
		LoadNextSplash();
	}
	void LoadNextSplash() {
		StartCoroutine(LoadSprite("splash"+splashid+".jpg", (sprite) => {
			splash.sprite = sprite;
			t = 0;
			// A missing or unreadable image ends the sequence in the same way as finishing it.
			if (sprite==null) { 
				gameObject.SetActive(false); 
				Fader.fader.cg.alpha = 1;
				Settings.settings.menuVisited = true;
			}
			// Once the menu has been visited, the splash is hidden as soon as a load completes.
			if (Settings.settings.menuVisited) { 
				gameObject.SetActive(false); 
			}
		}));		
	}
	void Update () {
		if (splash.sprite!=null) {
			float old = t;
			t += Time.deltaTime;
			float c = 1;
			// Brightness c ramps from 0 to 1 over the first second, holds at 1 until t=2, then
			// falls. For example, t=2.5 gives c=0.5.
			if (t<1) { c = t; }
			if (t>2) { c = 3-t; }
			// The image is swapped only on the frame that crosses 3 s. Only ids 0 and 1 are ever
			// loaded.
			if (old<3 && t>=3) { 
				c = 0;
				t = 0;
				splash.sprite = null;
				splashid++;
				if (splashid<2) {
					LoadNextSplash();
				} else { 
					gameObject.SetActive(false); 
					Fader.fader.cg.alpha = 1;
					Settings.settings.menuVisited = true;
				}
			}
			splash.color = new Color(c,c,c);
		}
	}
}
