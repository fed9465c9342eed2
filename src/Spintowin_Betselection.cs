/*
 * Acts as a bet-amount button whose GameObject name is its key. A click raises BetSelect_Card with
 * that name, and every enabled button handles the event. The matching button writes its MyValue to
 * Spintowin_Manager's Selected_Bet_Amount and shows the selection, while the others clear
 * Selected. In the "SpinToWin" scene a shared green marker moves onto the chosen button; in other
 * scenes the chosen button scales to 1.2 and the rest return to 1.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Spintowin_Betselection : MonoBehaviour ,IPointerEnterHandler,IPointerExitHandler
{
    public static Spintowin_Betselection Inst;
    public string MyBetSelected;
    public bool Selected;
    [SerializeField] private int MyValue;
    void Start()
    {
        Inst = this;
        GetComponent<Button>().onClick.AddListener(() => ON_Box_Click());
        // Event strings are matched against this name, so renaming the object changes which button
        // responds and which one is the default.
        MyBetSelected = name;

        // On Start the button named "10" (in SpinToWin) or "5" (elsewhere) selects itself, without
        // playing the click sound.
        if (GS.Inst.GetCurrentScene.Equals("SpinToWin"))
        {
            if (MyBetSelected.Equals("10"))
            {
                Selected = true;
                Spintowin_Manager.Inst.Selected_Bet_Amount = MyValue;
                Spintowin_Manager.Inst.GreenBetSelection.transform.position = transform.position;
            }
        }
        else
        {
            if (MyBetSelected.Equals("5"))
            {
                Selected = true;
                Spintowin_Manager.Inst.Selected_Bet_Amount = MyValue;
                transform.localScale = new Vector3(1.2f, 1.2f, 1);
            }
        }
    }
    public void ON_Box_Click()
    {
        Spintowin_EventSystem.SelectedBET_Card(MyBetSelected);
    }
    void OnEnable()
    {
        Spintowin_EventSystem.BetSelect_Card += IM_SELECTED;
    }
    void OnDisable()
    {
        Spintowin_EventSystem.BetSelect_Card -= IM_SELECTED;
    }

    public void IM_SELECTED(string name)
    {
        if (name.Equals(MyBetSelected))
        {
            Lucky12_SoundManager.Inst.PlaySFX(0);
            Selected = true;
            Spintowin_Manager.Inst.Selected_Bet_Amount = MyValue;

            if (GS.Inst.GetCurrentScene.Equals("SpinToWin"))
            {
                Spintowin_Manager.Inst.GreenBetSelection.transform.position = transform.position;
            }
            else
            {
                transform.localScale = new Vector3(1.2f, 1.2f, 1);
            }
        }
        else
        {
            Selected = false;
            // In SpinToWin only the shared marker shows the selection, so unselected buttons have
            // nothing to reset.
            if (!(GS.Inst.GetCurrentScene.Equals("SpinToWin")))
            {
                transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
    public void IM_NOT_SELECTED(string action)
    {
        Selected = false;
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
    }

    public void OnPointerExit(PointerEventData eventData)
    {
    }

}
