/*
 * Makes each chip button a radio-style selector. A click broadcasts the chip's object name through
 * EU_EventSysytem, and every enabled chip compares it with its own name. The match sets
 * EU_Manager.Selected_Bet_Amount and moves the SelectionRing onto itself.
 */
using UnityEngine;
using  UnityEngine.UI;
using UnityEngine.EventSystems ;
public class EU_Bet_Selection : MonoBehaviour , IPointerEnterHandler , IPointerExitHandler 
{
    public static EU_Bet_Selection Inst;
    public string MyBetSelected;
    public bool Selected;
    [SerializeField]private int MyValue;

    private void Start()
    {
        Inst = (this);
        GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        MyBetSelected = name;
        // The chip worth 10 starts selected, so a chip size exists before any click. This needs
        // EU_Manager.Inst and an active SelectionRing, because GameObject.Find ignores inactive
        // objects.
        if (MyValue.Equals(10))
        {
            Selected = true;
            EU_Manager.Inst.Selected_Bet_Amount = MyValue;
            GameObject.Find("SelectionRing").transform.localPosition= transform.localPosition;

        }
    }

    public void ON_Box_Click()
    {
        EU_EventSysytem.SelectedBET_Roullate0(MyBetSelected);
    }
    /// <summary>
    /// Subscribing only while enabled keeps disabled chips out of the broadcast.
    /// </summary>
    private void OnEnable()
    {
        EU_EventSysytem.BetSelect_Roullate0 += IM_SELECTED;
    }
    private void OnDisable()
    {
        EU_EventSysytem.BetSelect_Roullate0 -= IM_SELECTED;
    }
    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Roullate_0_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            GameObject.Find("SelectionRing").transform.localPosition = transform.localPosition;
            EU_Manager.Inst.Selected_Bet_Amount = MyValue;
            // Both branches reset the scale to 1, dropping any hover enlargement.
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            Selected = false;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        transform.localScale = new Vector3(1f, 1f, 1f);
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", .2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // Only unselected chips shrink back from the 1.2 hover size, over one second.
        if (!Selected)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }
}
