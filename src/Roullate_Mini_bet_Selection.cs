/*
 * Makes a chip button for choosing the bet amount, with the chips kept mutually exclusive through
 * the BetSelect_Roullate0 event. A click broadcasts the chip's object name. The chip whose name
 * matches stores MyValue as Roullate_Mini_Manager's Selected_Bet_Amount and stays enlarged, while
 * every other subscribed chip shrinks back.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Roullate_Mini_bet_Selection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static Roullate_Mini_bet_Selection Inst;
    public string MyBetSelected;
    [SerializeField]
    int MyValue = 0;
    public bool Selected = false;

    private void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        MyBetSelected = this.name;
        // The chip worth 2 starts selected, so a bet amount is set before any click.
        if (MyValue.Equals(2))
        {
            Selected = true;
            Roullate_Mini_Manager.Inst.Selected_Bet_Amount = MyValue;
            this.transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);
        }
    }
    public void ON_Box_Click()
    {
        Roullate_Mini_EventSystem.SelectedBET_Roullate0(MyBetSelected);
    }

    private void OnEnable()
    {
        Roullate_Mini_EventSystem.BetSelect_Roullate0 += IM_SELECTED;
    }
    private void OnDisable()
    {
        Roullate_Mini_EventSystem.BetSelect_Roullate0 -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        // Names are compared, so chips must have unique object names to stay exclusive.
        if (name.Equals(MyBetSelected))
        {
            Roullate_Mini_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Roullate_Mini_Manager.Inst.Selected_Bet_Amount = MyValue;
            this.transform.localScale = new Vector3(1.2f, 1.2f, 1.0f);
        }
        else
        {
            Selected = false;
            this.transform.localScale = new Vector3(1f, 1f, 1f); ;
        }
    }
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        this.transform.localScale = new Vector3(1f, 1f, 1f);
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", .2f, "easetype", iTween.EaseType.easeOutExpo));
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        // A selected chip keeps the 1.2 scale it got on hover.
        if (!Selected)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }

}
