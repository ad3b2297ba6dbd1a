/*
 * Pops up briefly: over about 0.67 s it grows from zero scale while its alpha rises and falls
 * along a sine, then it destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Wrong : MonoBehaviour {
	CanvasGroup cg;
	float t;
	void Start () {
		cg = GetComponent<CanvasGroup>();
		cg.alpha = 0;
	}
	
	void Update () {
		t += Time.deltaTime*1.5f;
		if (t>=1) {
			t=1;
			Destroy(gameObject);
		}
		cg.alpha = Mathf.Sin(t*3.1415926f)*2;
		transform.localScale = new Vector2(t,t);
	}
}
