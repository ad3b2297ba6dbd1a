/*
 * Fades a CanvasGroup at one unit of alpha per second: toward 0 while fadein is false, after which
 * it stops blocking input, and toward 1 while true, blocking input from the first frame.
 */
using UnityEngine;

public class Fader : MonoBehaviour {

    public static Fader fader;
    public bool fadein;
    public CanvasGroup cg;

    void Awake(){
        fader=this;
    }

	void Start () {
        cg=GetComponent<CanvasGroup>();
	}
	
	void Update () {
		if(!fadein){
            cg.alpha -= Time.deltaTime;
            if (cg.alpha <= 0f) {
                cg.alpha=0f;
                cg.blocksRaycasts = false;
                cg.interactable = false;
            }
        }else{
            cg.blocksRaycasts=true;
            cg.interactable=true;
            cg.alpha += Time.deltaTime;
            if (cg.alpha > 1f) {
                cg.alpha = 1f;
            }
        }
	}
}
