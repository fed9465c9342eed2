/*
 * Makes the bet-amount boxes one choice group. A click broadcasts the box's GameObject name
 * through UB_EvenetSystem, and every enabled box receives it in IM_SELECTED. Only the box with
 * that name becomes Selected, sets UB_Manager's Selected_Bet_Amount to its MyValue and moves the
 * selection ring onto itself; every other box unselects.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UB_Bet_Selection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Every box assigns itself here, so this refers to whichever box ran Start last.
    /// </summary>
    public static UB_Bet_Selection Inst;
    public string MyBetSelected;
    public bool Selected;
    [SerializeField] int MyValue;
    // Start is called before the first frame update
    void Start()
    {
        Inst = this;
        gameObject.GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        // The GameObject name is the box's identity, so two boxes with the same name would both
        // become selected on one click.
        MyBetSelected = name;

        // The box worth 10 starts out selected and sets the initial bet amount.
        if (MyValue.Equals(10))
        {
            //Selected
            Selected = true;
            UB_Manager.Inst.Selected_Bet_Amount = MyValue;
            UB_Manager.Inst.BetSelection_Ring.transform.localPosition = transform.localPosition;
        }
    }
    public void ON_Box_Click()
    {
        UB_EvenetSystem.SelectedBET_Card(MyBetSelected);

    }
    private void OnEnable()
    {
        UB_EvenetSystem.BetSelect_Card += IM_SELECTED;
    }
    private void OnDisable()
    {
        UB_EvenetSystem.BetSelect_Card -= IM_SELECTED;
    }
    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Selected = true;
            UB_Manager.Inst.Selected_Bet_Amount = MyValue;
            UB_Manager.Inst.BetSelection_Ring.transform.localPosition = transform.localPosition;
        }
        else
        {
            Selected = false;
        }
    }
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // A selected box keeps its hover size when the pointer leaves.
        if (!Selected)
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
    }
}
