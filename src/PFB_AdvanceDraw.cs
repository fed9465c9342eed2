/*
 * Shows one advance-draw time slot and keeps AdvanceDraw_Hendler.Seletced_Draw in step with its
 * toggle. Each row overwrites the static Inst when it starts, so Inst refers to the most recently
 * started row.
 */
using UnityEngine;
using UnityEngine.UI;

public class PFB_AdvanceDraw : MonoBehaviour
{
    public static PFB_AdvanceDraw Inst;

    [SerializeField] public Text TxtTime;
    [SerializeField] public Toggle Time_Toggle;         
    public string status;

    void Start()
    {
        Inst = this;
        Time_Toggle.onValueChanged.AddListener(delegate { ToggleValueChanged(Time_Toggle); });
    }
    /// <summary>
    /// Turning the toggle on adds one to Seletced_Draw; turning it off subtracts one but never goes
    /// below 0.
    /// </summary>
    void ToggleValueChanged(Toggle change)
    {        
        if (change.isOn)
        {
            AdvanceDraw_Hendler.Inst.Seletced_Draw = AdvanceDraw_Hendler.Inst.Seletced_Draw + 1;
        }
        else
        {
            if (AdvanceDraw_Hendler.Inst.Seletced_Draw > 0)
            {
                AdvanceDraw_Hendler.Inst.Seletced_Draw = AdvanceDraw_Hendler.Inst.Seletced_Draw - 1;
            }
            else
            {
                AdvanceDraw_Hendler.Inst.Seletced_Draw = 0;
            }
        }
    }
    /// <summary>
    /// Called straight after Instantiate, before Start adds the toggle listener, so clearing isOn
    /// here leaves Seletced_Draw untouched. Completed slots are locked, and open ones are tinted
    /// orange and left selectable.
    /// </summary>
    public void SET_Draw_Data(JSONObject data)
    {
        TxtTime.text = data.GetField("time").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        status=data.GetField("status").ToString().Trim(Casino_Config.Inst.trim_char_arry);
        if (status.Equals("completed"))
        {
            Time_Toggle.interactable = false;
            Time_Toggle.isOn = false;
            
        }else
        {
            this.transform.GetComponent<Image>().color = new Color32(222, 129, 8, 255);
            Time_Toggle.interactable = true;
            Time_Toggle.isOn = false;
        }       
    }
}
