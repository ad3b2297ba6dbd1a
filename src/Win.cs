/*
 * Shows the victory popup. Start registers the static Win.wnd and hides the popup. Show pauses the
 * player, and Update fades the popup in at one alpha unit per second. Continue records the level
 * as complete, adds a star and saves, then loads "map" after a 1 s fade.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;

public class Win : MonoBehaviour {
	public static Win wnd;
	CanvasGroup cg;
	void Start () {
		wnd = this;
		gameObject.SetActive(false);
		cg = GetComponent<CanvasGroup>();
		transform.Find("continue").GetComponent<Button>().onClick.AddListener(() => { 
			Player.player.LevelComplete(SceneManager.GetActiveScene().name);
			Player.player.stars++;
			Player.player.Save();
			Fader.fader.fadein = true;
			// Disabling the button keeps a second click during the delay from completing the level
			// and adding a star again.
			transform.Find("continue").GetComponent<Button>().interactable = false;
			StartCoroutine(waitThenCallback(1f, () => { SceneManager.LoadScene("map"); }));
		});
	}
	
	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback();
	}
	
	public void Show() {
		cg.alpha = 0;
		Player.player.pause = true;
		wnd.gameObject.SetActive(true);
		AudioManager.Sfx("win");
	}
	
	void Update () {
		cg.alpha += Time.deltaTime;
		if (cg.alpha>1) { cg.alpha = 1; }
	}
}
