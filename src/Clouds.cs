/*
 * Scrolls a cloud layer rightward in an endless loop: the first instance clones itself one width
 * to the left as a child, moves right by t × width and snaps back when t reaches 1, where the
 * child has just taken its place.
 */
using UnityEngine;
using UnityEngine.UI;

public class Clouds : MonoBehaviour {

    public static Clouds clouds;
    private Vector3 pos;
    private float t;
    private float width;
    public float speed=1f;

    void Start () {
        if (clouds == null) {
            clouds = this;
        }else{
            return;
        }
        pos = transform.position;
        t=0f;
        UpdateWidth();

        // The clone carries this component too, but its Start and Update return at once because
        // the static reference is already set.
        GameObject go = Instantiate (gameObject);
        go.transform.position=pos+Vector3.left*width;
        go.transform.SetParent(transform);
        go.transform.localScale=Vector2.one;
    }
	
    void Update () {
        if (clouds != this) {
            return;
        }
        UpdateWidth();
        t+=Time.deltaTime*0.02f*speed;
        if(t>=1f){
            t=0f;
        }
        transform.position=pos+Vector3.right*t*width;
	}

    void UpdateWidth () {
        if (GetComponent<SpriteRenderer> () != null) {
            width = GetComponent<SpriteRenderer> ().bounds.size.x;
        }
        if (GetComponent<Image> () != null) {
            width = 1920 * Camera.main.pixelHeight / 1080;
        }
    }
}
