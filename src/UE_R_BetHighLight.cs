/*
 * A hotspot that covers several bet cells. Left and right clicks are forwarded to each
 * EU_Bet_Hightlight in the list, and pointer enter and exit tint the hotspot's own image.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class UE_R_BetHighLight : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    public static UE_R_BetHighLight Inst;
    /// <summary>
    /// Cells receive a click in list order, so each cell handles its own share of one click in
    /// turn.
    /// </summary>
    public List<EU_Bet_Hightlight> MyActionBetList;

    void Awake()
    {
        Inst = this;
    }

    public void ON_CLICK_LEFT_MOUSE_BUTTON()
    {
        for (int i = 0; i < MyActionBetList.Count; i++)
        {
            MyActionBetList[i].ON_CLICK_LEFT_MOUSE_BUTTON();
        }
    }

    public void ON_CLICK_RIGHT_MOUSE_BUTTON()
    {
        for (int i = 0; i < MyActionBetList.Count; i++)
        {
            MyActionBetList[i].ON_CLICK_RIGHT_MOUSE_BUTTON();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Debug.Log("<Color=red>COllide >>>>>>>></Color>");
        // Color32 takes bytes, so 150 makes the image about 59 percent opaque white.
        gameObject.GetComponent<Image>().color = new Color32(255, 255, 255, 150);
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        Debug.Log("<Color=red>Exit COllide >>>>>>>></Color>");
        // Alpha 0 makes the tint invisible again when the pointer leaves.
        gameObject.GetComponent<Image>().color = new Color(255, 255, 255, 0);
    }

}
