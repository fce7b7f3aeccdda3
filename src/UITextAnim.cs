/*
 * Cycles the UILabel on this object through Txts, showing a new entry every Interval seconds.
 */
using UnityEngine;

public class UITextAnim : MonoBehaviour {
    public float Interval = 0.5f;
    public string[] Txts;
    private float timeCounter;
    private int txtIndex;
    private UILabel _aitip;

	// Use this for initialization
	void Start () {
        timeCounter = 0;
        txtIndex = 0;
        _aitip = this.GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
        timeCounter += Time.deltaTime;
        if (timeCounter >= Interval)
        {
            // The counter resets to zero. Because txtIndex grows before it is used, the first swap
            // shows Txts[1].
            timeCounter = 0;
            txtIndex++;
            _aitip.text = Txts[txtIndex % Txts.Length];
        }
	}
}
