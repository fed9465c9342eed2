/*
 * A clickable chip that sets the bet amount. A click raises a shared static event that every
 * enabled chip hears. The chip whose name matches becomes selected, moves the SelectionRing onto
 * itself and writes its MyValue to the manager's Selected_Bet_Amount. Hover grows the chip, and
 * exit shrinks it back unless it is selected.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Roullate_0_Bet_Selection : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public static Roullate_0_Bet_Selection Inst;
    [SerializeField]
    private int MyValue;

    public string MyBetSelected;

    public bool Selected;

    private void Start()
    {
        Inst = this;
        this.GetComponent<Button>().onClick.AddListener(ON_Box_Click);
        MyBetSelected = this.name;
        // The chip with value 1 is selected by default when the scene starts.
        if (MyValue.Equals(1))
        {
            Selected = true;
            Roullate_0_Manager.Inst.Selected_Bet_Amount = MyValue;
            GameObject.Find("SelectionRing").transform.localPosition = this.transform.localPosition;
        }
    }


    /// <summary>
    ///  BET ON Click
    /// </summary>
    public void ON_Box_Click()
    {
        Roullate_0_EventSystem.SelectedBET_Roullate0(MyBetSelected);
    }


    private void OnEnable()
    {
        // Subscription follows the enabled state, so a disabled chip neither selects nor
        // deselects.
        Roullate_0_EventSystem.BetSelect_Roullate0 += IM_SELECTED;
    }

    private void OnDisable()
    {
        Roullate_0_EventSystem.BetSelect_Roullate0 -= IM_SELECTED;
    }

    /// <summary>
    /// Every enabled chip runs this for each click. The chip whose name matches takes the
    /// selection; every other chip only clears Selected.
    /// </summary>
    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Roullate_0_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            GameObject.Find("SelectionRing").transform.localPosition =
            this.transform.localPosition;

            Roullate_0_Manager.Inst.Selected_Bet_Amount = MyValue;
            this.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else
        {
            Selected = false;
            this.transform.localScale = new Vector3(1f, 1f, 1f);
        }

    }

    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
        this.transform.localScale = new Vector3(1f, 1f, 1f);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Grows to 1.2 over 0.2 seconds on hover.
        iTween.ScaleTo(this.gameObject, iTween.Hash
           ("x", 1.2f, "y", 1.2f, "z", 1, "time", 0.2f,
           "easetype", iTween.EaseType.easeOutExpo));
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // A selected chip keeps its hover size; the others ease back to 1 over one second.
        if (Selected == false)
        {
            iTween.ScaleTo(this.gameObject, iTween.Hash
             ("x", 1, "y", 1, "z", 1, "time", 1f,
             "easetype", iTween.EaseType.easeOutExpo));
        }
    }

}
