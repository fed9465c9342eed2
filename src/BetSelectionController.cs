/*
 * Runs one bet-amount button that shares selection state with its sibling buttons. Start uses the
 * GameObject name as the button's identity, hooks the click and preselects the button named "2". A
 * click passes that name to EventSetup.SelectedBET. While the button is enabled, IM_SELECTED
 * listens on EventSetup.BetSelected: the button whose name matches enlarges and writes its MyValue
 * to DoubleChanceHendler.Inst.Selected_Bet_Amount, and the others shrink. Hovering enlarges any
 * button, but only unselected ones shrink back when the pointer leaves.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class BetSelectionController : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static BetSelectionController Inst;
    public string MyBetSelected;
    public bool Selected;
    [SerializeField] int MyValue;
    void Start()
    {
        Inst = this;
        gameObject.GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        // Names are compared exactly, so two buttons with the same name would both select on one
        // event.
        MyBetSelected = this.name;
        if (MyBetSelected.Equals("2"))
        {
            Selected = true;
            DoubleChanceHendler.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.3f, 1.3f, 1f);
        }
    }
    public void ON_Box_Click()
    {
        EventSetup.SelectedBET(MyBetSelected);
    }

    private void OnEnable()
    {
        // Subscribing in OnEnable and unsubscribing in OnDisable keeps a hidden button from
        // reacting to selections.
        EventSetup.BetSelected += IM_SELECTED;
    }

    private void OnDisable()
    {
        EventSetup.BetSelected -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Selected = true;
            DoubleChanceHendler.Inst.Selected_Bet_Amount = MyValue;
            transform.localScale = new Vector3(1.3f, 1.3f, 1f);
        }
        else
        {
            Selected = false;
            transform.localScale = new Vector3(1, 1, 1);
        }
    }

    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        transform.localScale = new Vector3(1, 1, 1f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        iTween.ScaleTo(gameObject, iTween.Hash("x", 1.3f, "y", 1.3f, "z", 1, "time", 0.2f, "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // A selected button keeps its 1.3 scale after the pointer leaves; an unselected one eases
        // back to 1 over one second.
        if (!Selected)
        {
            iTween.ScaleTo(gameObject, iTween.Hash("x", 1, "y", 1, "z", 1, "time", 1f, "easetype", iTween.EaseType.easeOutExpo));
        }
    }

}
