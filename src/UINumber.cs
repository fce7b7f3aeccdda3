/*
 * Draws an integer as digit sprites named SpriteNum0 (ones), SpriteNum1 (tens) and so on under
 * this object, centred as a group. Setting Number redraws at once, and the number of digit slots
 * is counted from the children in Awake.
 */
using UnityEngine;
public class UINumber : MonoBehaviour {
    public float NumberSpriteWidth = 99;
    private int maxCnt;
    public int Number
    {
        get
        {
            return _Number;
        }
        set
        {
            _Number = value;
            UpdateNum();
        }
    }
    private int _Number;


	// Use this for initialization
	void Awake () {
        maxCnt = this.transform.childCount;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    private void UpdateNum()
    {
        int posCnt = 1;
        // Digit i shows (Number / 10^i) % 10, but only when Number / 10^i is non-zero, which hides
        // leading zeros. For example, 305 shows a tens digit of 0 and a hundreds digit of 3, and
        // posCnt ends at 3.
        for (int i = 1; i < maxCnt; i++)
        {
            float times = Mathf.Pow(10, i);
            int diff = (int)(this._Number / times);

            Debuger.Log("diff=" + diff);
          
            GameObject go = transform.Find("SpriteNum" + i).gameObject;
            if (diff == 0)
            {
                go.SetActive(false);
            }
            else
            {
                go.SetActive(true);
                go.GetComponent<UISprite>().spriteName = this.getSprite(diff % 10);
                posCnt++;
            }
        }

        GameObject go_single = transform.Find("SpriteNum0").gameObject;

        int value = this._Number % 10;
        go_single.GetComponent<UISprite>().spriteName = this.getSprite(value);


        // Centres the group: with 3 digits and width 99, x runs from -99 for SpriteNum2 to 99 for
        // SpriteNum0.
        float pos_x = (posCnt - 1) * NumberSpriteWidth * -0.5f;
        for (int i = posCnt - 1; i >= 0; i--)
        {
            GameObject go = transform.Find("SpriteNum" + i).gameObject;
            Vector3 p = go.transform.localPosition;
            go.transform.localPosition = new Vector3(pos_x + (posCnt - 1 - i) * NumberSpriteWidth, p.y, p.z);
        }
    }


    private string getSprite(int num)
    {
        //肥人非空心字体
        return "Num" + num;

    }
}
