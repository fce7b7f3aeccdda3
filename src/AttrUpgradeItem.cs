/*
 * Shows one attribute row of a level-up screen, with sliders scaled so 150 fills them. InitInfo
 * must run first: it binds the UI nodes, keeps both values and fills the label and sliders.
 * ShowUpgradeTween then shows the rise, and rolls the rise label and slider only when the value
 * went up.
 */
using UnityEngine;
using Game;
using message;

public class AttrUpgradeItem : BaseUIItem
{
    private AttrUpgradeItemUINode ui;
    float old_v;
    float new_v;

    public AttrUpgradeItem()
    {
    }

    public void InitInfo(string name, float old_v, float new_v)
    {
        ui = new AttrUpgradeItemUINode();
        ui.InitListen(this.transform);

        this.old_v = old_v;
        this.new_v = new_v;

        ui.Label_Des.text = name;

        ui.Label_Value.text = new_v.ToString();
        // Both sliders start at the new value on the 0–150 scale, e.g. 75 fills half.
        ui.Slider_New.value = new_v / 150;
        ui.Slider_Old.value = new_v / 150;

        ui.Label_ValueAdd.text = string.Empty;
        // Places the rise label 2 units right of the value label's right edge.
        AsignLabel(ui.Label_Value, ui.Label_ValueAdd);
    }

    void AsignLabel(UILabel a, UILabel b)
    {
        Vector3 pos = b.transform.localPosition;
        pos.x = a.transform.localPosition.x + a.width + 2;
        b.transform.localPosition = pos;
    }

    public void ShowUpgradeTween()
    {
        float dif = new_v - old_v;

        CountValueDiff(new_v, old_v, ui.Label_ValueAdd);
        bool isNew = new_v > old_v;
        if (isNew)
        {
            // Rises under 8 are animated as 8, e.g. 60→63 gives dif 3, passed on as 8.
            if (dif < 8)
            {
                dif = 8;
            }

            StartCoroutine(GameUtil.RollSliderAnimation(ui.Slider_New, dif, old_v, 150, null, 1.7f));
        }
        ui.Slider_New.gameObject.SetActive(isNew);
        ui.Slider_Old.gameObject.SetActive(!isNew);

    }

    void CountValueDiff(float v_new, float v_old, UILabel label)
    {
        float v_diff = v_new - v_old;
        label.text = string.Empty;
        if (v_diff > 0)
        {
            // Rolls from 0 up to the rise truncated to int, e.g. 2.9 shows as (+2).
            StartCoroutine(GameUtil.RollNumLabel(label, 0, (int)v_diff, "(+", ")"));
        }
        else
            label.text = string.Empty;
    }

}
