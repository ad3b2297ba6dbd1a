/*
 * Plays a scripted conversation the first time a scene is entered. Start collects the avatar
 * objects under "characters", hides them and runs the "start" event. StartDialog records the scene
 * in the player's settings and saves, so the conversation never replays. It then gathers the
 * matching entries from Data.dialogs. NextDialog advances one entry per continue click, pausing
 * the player while lines remain. After the last line it unpauses and, if finishEvent names a
 * level, fades out and loads it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using System;

public class Talk : MonoBehaviour {
	public string finishEvent;
	List<DataTypes.Dialogs> dialog;
	int activeDialog;
	List<GameObject> characters;
	GameObject frame;
	Text textright, textleft;
	IEnumerator waitThenCallback(float time, UnityAction callback) {
		yield return new WaitForSeconds(time);
		callback();
	}
	void Start () {
		frame = transform.Find("frame").gameObject;
		textright = frame.transform.Find("textright").GetComponent<Text>();
		textleft = frame.transform.Find("text").GetComponent<Text>();
		frame.transform.Find("continue").GetComponent<Button>().onClick.AddListener(()=> {
			AudioManager.Sfx("btn");
			NextDialog();
		});
		characters = new List<GameObject>();
		Transform ch = transform.Find("characters");
		foreach (Transform c in ch) { 
			characters.Add(c.gameObject);
			c.gameObject.SetActive(false);
		}
		StartDialog("start");
	}
	void NextDialog() {
		// activeDialog starts at -1, so the first call shows entry 0.
		activeDialog++;
		foreach(var c in characters) { c.SetActive(false); }
		// An empty dialog list reaches this branch on the first call and ends at once.
		if (activeDialog>=dialog.Count) {
			Player.player.pause = false;
			frame.SetActive(false);
			// A non-empty finishEvent keeps this object active with the frame hidden. Only a value
			// containing "level:" triggers a load.
			if (finishEvent.Length>0) { 
				if (finishEvent.Contains("level:")) { 
					Fader.fader.fadein = true;
					StartCoroutine(waitThenCallback(1f, () => {
						// "level:forest" becomes "forest", which is used as the unlocked level,
						// the new level and the scene name.
						string lvl = finishEvent.Replace("level:", string.Empty);
						Player.player.UnlockLevel(lvl);
						Player.player.NewLevel(lvl);
						// Random.Range with int arguments excludes the max, so this picks track1
						// to track4.
						MusicManager.manager.PlayMusic("track"+UnityEngine.Random.Range(1, 5));
						SceneManager.LoadScene(lvl); 
					}));
				}
			} else {
				gameObject.SetActive(false);
			}
		} else {
			Player.player.pause = true;
			frame.SetActive(true);
			var dlg = dialog[activeDialog];
			var left = characters.Find(s=>s.name==dlg.left_avatar);
			if (left!=null) {
				left.SetActive(true);
				// The speaking avatar is drawn at full colour and scale; the other is dimmed to
				// 0.8 grey and 90% scale.
				left.GetComponent<Image>().color = dlg.active==dlg.left_avatar?Color.white:new Color(0.8f,0.8f,0.8f);
				left.transform.localScale = (dlg.active==dlg.left_avatar)?Vector2.one:new Vector2(0.9f,0.9f);
			}
			var right = characters.Find(s=>s.name==dlg.right_avatar);
			if (right!=null) {
				right.SetActive(true);
				right.GetComponent<Image>().color = dlg.active==dlg.right_avatar?Color.white:new Color(0.8f,0.8f,0.8f);
				right.transform.localScale = (dlg.active==dlg.right_avatar)?Vector2.one:new Vector2(0.9f,0.9f);
			}
			// The line appears on the speaker's side. If active matches neither avatar, both text
			// boxes stay empty.
			if (dlg.active==dlg.right_avatar) {
				textright.text = LocalizedString.Localize(dlg.talk);
			} else {
				textright.text = string.Empty;
			}
			if (dlg.active==dlg.left_avatar) {
				textleft.text = LocalizedString.Localize(dlg.talk);
			} else {
				textleft.text = string.Empty;
			}
		}
	}
	void StartDialog(string dlg) {
		activeDialog = -1;
		dialog = new List<DataTypes.Dialogs>();
		var scene = SceneManager.GetActiveScene().name;
		// A scene name already stored means the dialog was seen, so the component closes without
		// building anything.
		if (Player.player.settings.Contains(scene)) {
			Player.player.pause = false;
			frame.SetActive(false);
			gameObject.SetActive(false);
			return;
		} else {
			Player.player.settings.Add(scene);
			Player.player.Save();
		}
		foreach (var d in Data.dialogs) {
			if (scene==d.scene && d._event == dlg) {
				dialog.Add(d);
			}
		}
		NextDialog();
	}
	void Update () {
		
	}
}
