/*
 * Builds a hidden-object level and lets the player pan and pinch-zoom it. Start picks random
 * children as clickable targets and makes the remaining decoys ignore clicks; Update advances the
 * combo timer, then handles touch. Pan and zoom move or scale this transform in screen pixels and
 * end with CheckBounds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class HiddenObjectScene : MonoBehaviour {

    public static HiddenObjectScene ho;
    /// <summary>
    /// Seconds since the last find or level start; below 4 or 2 it raises the find bonus.
    /// </summary>
    private float lastTimeObjectFound;

    /// <summary>
    /// One finger pans, two fingers zoom and any other count ends a zoom; nothing happens while
    /// paused.
    /// </summary>
    private void HandleTouch()
    {
        if (Player.player.pause)
            return;
        switch (Input.touchCount)
        {

            case 1: // Panning
                Touch firstTouch = Input.GetTouch(0);

                // Moving from two fingers back to one re-anchors the pan on the remaining finger,
                // so its first delta is zero instead of the distance from the old anchor.
                if (wasZoomingLastFrame) // If the last frame was zoom, ignore the first touch input to prevent jumping
                {
                    lastPanPosition = firstTouch.position;
                    panFingerId = firstTouch.fingerId;
                }
                
                wasZoomingLastFrame = false;

                if (firstTouch.phase == TouchPhase.Began)
                {
                    lastPanPosition = firstTouch.position;
                    panFingerId = firstTouch.fingerId;
                }else if (firstTouch.fingerId == panFingerId && firstTouch.phase == TouchPhase.Moved){
                    PanCamera(firstTouch.position);
                }
                break;

            case 2: // Zooming
                Vector2[] newPositions = new Vector2[] {Input.GetTouch(0).position, Input.GetTouch(1).position};
                // The first two-finger frame only records positions; later frames zoom by the
                // change in finger distance, e.g. spreading by 100 pixels adds 0.5 to the scale.
                if (!wasZoomingLastFrame)
                {

                    lastZoomPositions = newPositions;
                    wasZoomingLastFrame = true;
                }
                else
                {
                    float newDistance = Vector2.Distance(newPositions[0], newPositions[1]);
                    float oldDistance = Vector2.Distance(lastZoomPositions[0], lastZoomPositions[1]);

                    float offset = newDistance - oldDistance;

                    ZoomCamera(offset, ZoomSpeedTouch);

                    lastZoomPositions = newPositions;
                }
                break;

            default:
                wasZoomingLastFrame = false;
                break;
        }
    }

    static readonly float ZoomSpeedTouch = 0.005f;
    static readonly float ZoomSpeedMouse = 0.5f;
    private int panFingerId; // Touch mode only
    private Vector3 lastPanPosition;

    private Vector2[] lastZoomPositions; // Touch mode only
    private bool wasZoomingLastFrame;
    private void PanCamera(Vector3 newPos)
    {
        transform.position += newPos-lastPanPosition;
        lastPanPosition = newPos;
        CheckBounds ();
    }

    /// <summary>
    /// Scale is clamped to 1–1.5 and applied around this transform's pivot, so CheckBounds then
    /// pulls any exposed edge back.
    /// </summary>
    private void ZoomCamera(float offset, float speed)
    {
        float s = transform.localScale.x + offset * speed;
        if (s > 1.5f)
            s = 1.5f;
        if (s < 1f)
            s = 1f;
        transform.localScale = new Vector2 (s, s);
        CheckBounds ();
    }

    /// <summary>
    /// Treats the transform as centered on its position and sized scale × screen pixels, and moves
    /// it so no screen edge shows past it. Example: on a 1920-wide screen at scale 1.5, w is 2880
    /// and x stays between 480 and 1440; at scale 1, x is forced to 960.
    /// </summary>
    private void CheckBounds(){
        float x = transform.position.x;
        float y = transform.position.y;
        float w = transform.localScale.x * Camera.main.pixelWidth;
        float h = transform.localScale.x * 1080 * Camera.main.pixelHeight / 1080;
        if (x + w / 2 < Camera.main.pixelWidth) {
            x = Camera.main.pixelWidth-w/2;
        }
        if (x - w / 2 > 0f) {
            x = w / 2;
        }
        if (y + h / 2 < Camera.main.pixelHeight) {
            y = Camera.main.pixelHeight-h/2;
        }
        if (y - h / 2 > 0f) {
            y = h / 2;
        }
        transform.position=new Vector2(x,y);
    }

    // Use this for initialization
	void Start () {
        ho = this;
        lastTimeObjectFound = 0f;

        string sname = SceneManager.GetActiveScene ().name;
        Player.player.NewLevel (sname);
        List<GameObject> all = new List<GameObject> ();
        // Children whose names contain "shadow" are silhouettes paired with the object named
        // without "_shadow"; one with no such object is hidden, and every other child becomes a
        // candidate.
        foreach (Transform key in transform) {
            if (key.name.Contains ("shadow")) {
                if (transform.Find (key.name.Replace ("_shadow", string.Empty)) == null) {
                    Debug.Log ("shadow object without object "+key.name);
                    key.gameObject.SetActive (false);
                }
            } else {
                all.Add (key.gameObject);
            }
        }
		// Target count is 12, or 6 on scene ho1 at difficulty 0, or 100 with playmode 0 for one
		// particular player name.
		int amount = 12;
        if (sname == "ho1" && Player.player.difficulty==0) {
            amount=6;
        }
        if (Player.player.name == "C H E A T S") {
            amount=100;
            Player.player.playmode=0;
        }
        // Targets are drawn at random without repetition until the player's item list reaches the
        // count or candidates run out; each gets a Button, and its silhouette stops catching
        // clicks.
        while (all.Count > 0 && Player.player.items.Count < amount) {
            GameObject go = all [Random.Range (0, all.Count)];
            all.Remove (go);
            Transform shadow = transform.Find (go.name + "_shadow");
            if (shadow != null) {
                shadow.gameObject.AddComponent<CanvasGroup> ().blocksRaycasts = false;
            }
            Button b=go.AddComponent<Button>();
            b.transition=Selectable.Transition.None;
            b.onClick.AddListener(()=>{
                for(int i=0;i<Player.player.items.Count;i++){
                    // Only the first six entries of the item list can be found; as FoundObject
                    // removes found items, later targets shift into that range.
                    if(i<6 && Player.player.items[i]==go){
                        AudioManager.Sfx("found");
                        if(shadow!=null){
                            Destroy(shadow.gameObject);
                        }
                        b.enabled=false;
                        go.AddComponent<FoundObject>();
                        float m = 1f;
                        string a = string.Empty;
                        // A find within 4 s of the previous one scores 150, within 2 s 200,
                        // otherwise 100; the second test overrides the first.
                        if(lastTimeObjectFound<4f){
                            m=1.5f;
                            a="1.5X ";
                        }
                        if(lastTimeObjectFound<2f){
                            m=2f;
                            a="2 X ";
                        }
                        HOInterface.gui.AddBonus(go,(int)(100f*m),a);
                        lastTimeObjectFound=0f;
                        break;
                    }
                }
            });
            Player.player.items.Add (go);
        }
        // Random leftover candidates are deactivated with their silhouettes until at most 12
        // decoys remain.
        while (all.Count > 12) {
            GameObject go = all [Random.Range (0, all.Count)];
            all.Remove (go);
            go.SetActive (false);
            Transform shadow = transform.Find (go.name + "_shadow");
            if (shadow != null) {
                shadow.gameObject.SetActive (false);
            }
        }
        // Remaining decoys and their silhouettes get CanvasGroups that ignore raycasts, so clicks
        // pass through them.
        foreach (GameObject go in all) {
            go.gameObject.AddComponent<CanvasGroup> ().blocksRaycasts = false;
            Transform shadow = transform.Find (go.name + "_shadow");
            if (shadow != null) {
                shadow.gameObject.AddComponent<CanvasGroup> ().blocksRaycasts = false;
            }
        }
    }

	void Update () {
		lastTimeObjectFound+=Time.deltaTime;
		HandleTouch();
	}
}
