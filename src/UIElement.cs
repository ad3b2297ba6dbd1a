/*
 * Provides shared UI helpers. UIWindow pairs a name with an instance. UIElement defers a callback,
 * converts a RectTransform into a top-left-origin screen rect and decides whether snapping may
 * run. Its Snap method eases a scroll panel's "viewport/content" toward the nearest cell boundary
 * and returns that cell index. Snap moves by a fixed step per frame, so it needs to be called
 * every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;

public class UIWindow {
	public string name;
	public GameObject instance;
}

public class UIElement : MonoBehaviour {
	public UnityEngine.Events.UnityAction callback;
	public List<UIWindow> windows;
	public bool snapMoving;

	public UnityEngine.Events.UnityAction waitCallback;
	
	public void Start() {	
		
	}
	
	IEnumerator waitThenCallback(float time, UnityAction cback) {
		yield return new WaitForSeconds(time);
		if (cback!=null) { cback(); }
	}
	
	public void DoCallback() {
		// The wait is 0.01 s; a null waitCallback is skipped.
		StartCoroutine(waitThenCallback(0.01f, waitCallback));
	}
	
	public static Rect RectTransformToScreenSpace(RectTransform transform) {
		Vector2 size = Vector2.Scale(transform.rect.size, transform.lossyScale);
		// Flips y to a top-left origin, then subtracts the pivot share of the size. Example: pivot
		// (0.5,0.5), size 100x50 at (200,300) with a screen height of 600 gives x=150, y=275.
		Rect rect = new Rect(transform.position.x, Screen.height - transform.position.y, size.x, size.y);
		rect.x -= (transform.pivot.x * size.x);
		rect.y -= ((1.0f - transform.pivot.y) * size.y);
		return rect;
	}
	
	public bool CanSnap() {
		// Returns false only while the left button is held and no MessageBox is visible.
		if (Input.GetMouseButton(0) && !(MessageBox.wnd!=null && MessageBox.wnd.gameObject.activeSelf)) {
			return false;
		} else {
			return true;
		}
	}
	
	public int Snap(GameObject panel, float dy, bool horizontal=false, bool disableScale=false) {
		snapMoving = false;
		// A panel without a "viewport" child is left untouched and reports cell 0.
		if (panel.transform.Find("viewport")==null) { return 0; }
		if (!horizontal) {
			// The cell height scales with screen width against 1920 and with local scale;
			// disableScale uses local scale alone.
			float delta = dy * Camera.main.pixelWidth / 1920.0f * transform.localScale.y;
			if (disableScale) { 
				delta = dy * transform.localScale.y; 
			}
			float v = panel.transform.Find("viewport").position.y;
			GameObject c = panel.transform.Find("viewport/content").gameObject;
			Vector3 cp = c.transform.position;
			Vector3 p = cp;
			// The cast truncates toward zero, and only a remainder above 0.5 rounds up. With a
			// cell of 100, an offset of 260 gives cell 3 and an offset of 250 gives cell 2.
			int cell = (int)((p.y-v) / delta);
			float over = ((p.y-v) / delta) - cell;
			if (over>0.5f) { cell++; };
			p.y = (delta * cell) + v;
			// Moves 200 units per second toward the target and clamps so it never overshoots.
			if (cp.y > p.y) {
				cp.y -= Time.deltaTime*200;
				if (cp.y < p.y) { cp.y = p.y; }
			} else if (cp.y < p.y) {
				cp.y += Time.deltaTime*200;
				if (cp.y > p.y) { cp.y = p.y; }
			}
			c.transform.position = cp;
			return cell;
		} else {
			// The horizontal cell width scales with screen height against 1080 and is truncated to
			// an int.
			int delta = (int)(dy * Camera.main.pixelHeight / 1080.0f);
			float v = panel.transform.Find("viewport").position.x;
			GameObject c = panel.transform.Find("viewport/content").gameObject;
			Vector3 cp = c.transform.position;
			Vector3 p = cp;
			int cell = (int)((p.x-v) / delta);
			float over = ((p.x-v) / delta) - cell;
			// Negative offsets round away from zero here: -260 with a cell of 100 gives cell -3.
			if (over < -0.5f) { cell--; };
			p.x = (delta * cell) + v;
			if (cp.x > p.x) {
				cp.x -= Time.deltaTime*200;
				if (cp.x < p.x) { cp.x = p.x; }
			} else if (cp.x < p.x) {
				cp.x += Time.deltaTime*200;
				if (cp.x > p.x) { cp.x = p.x; }
			}
			c.transform.position = cp;
			return cell;
		}
	}
}
