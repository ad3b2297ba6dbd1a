/*
 * Grows and fades a UI image in over its first second, then keeps it wobbling, with x and y scale
 * oscillating ±10% at different rates.
 */
using UnityEngine;
using UnityEngine.UI;

public class StarAnimator : MonoBehaviour {
	float t;
	void Start () {
	}
	
	void Update () {
		t += Time.deltaTime;
		float d = t;
		if (d>1) { d = 1; }
		transform.localScale = new Vector2((Mathf.Sin(t*4)*0.1f+1)*d, (Mathf.Cos(t*5)*0.1f+1)*d);
		GetComponent<Image>().color = new Color(1,1,1,d);
	}
}
