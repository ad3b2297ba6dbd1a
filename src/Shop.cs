/*
 * Shows a purchase popup that pauses the player while it is open and animates a scale and fade
 * between 0.8 and 1. Start registers the component as the static Shop.wnd, hides it and wires the
 * buttons. Show resets the state and starts the opening animation. OK runs from cancel, or after
 * five clicks on the connecting overlay. It sets close, so Update shrinks the popup back and
 * deactivates it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Shop : MonoBehaviour {
	public static Shop wnd;
	float t;
	bool close;
	GameObject connecting;
	int connectingClicks;
	string price;
	float updatePrice;
	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback();
	}
	void Start () {
		wnd = this;
		gameObject.SetActive(false);
		transform.Find("cancel").GetComponent<Button>().onClick.AddListener(OK);
		transform.Find("buynow").GetComponent<Button>().onClick.AddListener(() => {
			connecting.SetActive(true);
			Debug.Log("buying: "+Data.settings.product._value);
		});
		connecting = transform.Find("connecting").gameObject;
		// The click count is reset in Show. The fifth click on the overlay hides it and closes the
		// popup.
		connecting.GetComponent<Button>().onClick.AddListener(() => { connectingClicks++; if (connectingClicks>=5) { connecting.gameObject.SetActive(false); OK(); } });
		transform.Find("restore").GetComponent<Button>().onClick.AddListener(() => {
		});
		transform.Find("restore").gameObject.SetActive(false);
		transform.Find("buynow/price").GetComponent<Text>().text = string.Empty;
	}
	public void Show() {
		Player.player.pause = true;
		gameObject.SetActive(true);
		close = false;
		connectingClicks = 0;
		t = 0.8f;
		connecting.SetActive(false);
		// Maps t from the range 0.8–1 onto an alpha of 0–1: t=0.8 gives 0 and t=0.9 gives 0.5. The
		// popup therefore starts fully transparent at 80% scale.
		gameObject.GetComponent<CanvasGroup>().alpha = (t-0.8f)/0.2f;
		transform.localScale = new Vector2(t,t);
	}
	void OK() {
		AudioManager.Sfx("btn");
		Player.player.pause = false;
		close = true;
	}
	void Update () {
		connecting.transform.Find("loading").eulerAngles -= Vector3.forward * Time.deltaTime * 180;
		if (!close) { 
			// t grows by deltaTime, so opening from 0.8 to 1 takes about 0.2 s.
			t += Time.deltaTime; 
			if (t>1) { t=1; }
		} else {
			t -= Time.deltaTime; 
			// At t=0.8 the alpha is already 0, so hiding the object here causes no visible jump.
			if (t<0.8f) { t=0.8f; gameObject.SetActive(false); }
		}
		if (string.IsNullOrEmpty(price)) {
			transform.Find("buynow/loading").eulerAngles -= Vector3.forward * Time.deltaTime * 180;
		}
		updatePrice -= Time.deltaTime;
		gameObject.GetComponent<CanvasGroup>().alpha = (t-0.8f)/0.2f;
		transform.localScale = new Vector2(t,t);
	}
}
