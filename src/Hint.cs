using UnityEngine;
using UnityEngine.UI;

public class Hint : MonoBehaviour {

    private Image img;
    private float t;
    public float maxTime=4f;
    public float speed=360f;
    
	void Start () {
        img=GetComponent<Image>();
        t=0f;
        img.color=new Color(1f,1f,1f,0f);
	}
	
	void Update () {
        t+=Time.deltaTime;
        float a=1f;
        // Alpha ramps up over 0.5 s, holds at 1, and falls linearly over the last second before
        // maxTime.
        if(t<0.5f){
            a=t/0.5f;
        }else if(t>maxTime-1f){
            a=maxTime-t;
        }
        if(t>maxTime){
            t=maxTime;
            Destroy(gameObject);
        }
        // The hint spins clockwise at speed degrees per second until it is destroyed.
        transform.eulerAngles -= Vector3.forward * Time.deltaTime * speed;
        img.color=new Color(1f,1f,1f,a);
	}
}
