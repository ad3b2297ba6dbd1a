/*
 * Animates a found object drawn above its siblings, then removes it from the player's lists and
 * destroys it after about 1.1 seconds.
 */
using UnityEngine;

public class FoundObject : MonoBehaviour {

    private float t;

	void Start () {
        Player.player.foundobjects.Add (gameObject);
        gameObject.transform.SetAsLastSibling ();
	}
	
	void Update () {
		// With t growing 0.9 per second, the scale rises from 1 to 1.5, wobbles by 0.1, then falls
		// to 0 while spinning 1440 degrees per second.
		t+=Time.deltaTime*0.9f;
        float p = 0f;
        if (t < 0.2f) {
            p = 0.5f * t / 0.2f + 1f;
        }else if (t < 0.7f) {
            p = 0.1f * Mathf.Sin((t - 0.2f)/0.5f*3f*Mathf.PI) + 1.5f;
        }else if (t < 1f) {
            p = 1.5f*(1f - t) / 0.3f;
            transform.eulerAngles -= Vector3.forward * Time.deltaTime * 360 * 2 * 2;
        } else {
            Player.player.items.Remove (gameObject);
            Player.player.foundobjects.Remove (gameObject);
            Destroy (gameObject);
        }
        transform.localScale = new Vector2 (p, p);
	}
}
