/*
 * Flies a bonus marker toward the target given to SetTargetPosition, then plays a sound once,
 * shrinks it from 1.5 at 2 per second and, once it is nearly invisible, destroys it and adds its
 * amount to the player's score.
 */
using UnityEngine;

public class Bonus : MonoBehaviour {

    private Vector3 pos;
    private int amount;
    private float scale;
    private bool finished;

    void Start () {
        scale=1.5f;
        finished=false;
        transform.localScale = new Vector2 (scale, scale);
    }

    public void SetTargetPosition(Vector3 tpos, int tamount){
        pos=tpos;
        amount=tamount;
    }

	void Update () {
        float distance = (pos - transform.position).magnitude;
        if (distance > 5) {
            // Speed scales with screen height: at 1080 pixels and 60 frames per second a step is
            // 500 × 1.5 / 60 = 12.5 units, clamped so it never overshoots the target.
            float step = Time.deltaTime * 500 * Camera.main.pixelHeight / 1080 * 1.5f;
            if (step > distance)
                step = distance;
            transform.position += (pos - transform.position).normalized * step;
        } else {
            if (!finished) {
                AudioManager.Sfx("bonus");
                finished = true;
            }
            scale -= Time.deltaTime * 2f;
            transform.localScale = new Vector2 (scale, scale);
            if (scale < 0.01f) {
                Destroy (gameObject);
                Player.player.score += amount;
            }
        }
	}
}
