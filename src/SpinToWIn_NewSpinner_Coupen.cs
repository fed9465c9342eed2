/*
 * Drives the coupon spinner. It plays an Animator state named by the spin number, then writes the
 * result number, multiplier text and fruit sprite. Separately it loads static icon, number and
 * multiplier sprites from Resources by name and can hide those three boxes.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpinToWIn_NewSpinner_Coupen : MonoBehaviour
{
    #region SINGLTON
    public static SpinToWIn_NewSpinner_Coupen Inst;
    #endregion

    [SerializeField]
    private Text Txt_Result;

    [SerializeField]
    private Text Txt_Result_X;

    [SerializeField]
    private Image Result_Icon;

    public Animator SpinAnimator;

    [SerializeField]
    private GameObject ST_icon;

    [SerializeField]
    private GameObject ST_number;

    [SerializeField]
    private GameObject ST_X;

    [SerializeField]
    private Image ST_icon_IMG;

    [SerializeField]
    private Image ST_number_IMG;

    [SerializeField]
    private Image ST_X_IMG;
    void Start()
    {
        Inst = this;
    }


    public void AutomaticStartSpinner(string No)
    {
        Debug.Log("PLAYED :"+No);
       SpinAnimator.enabled = true;
        // Layer 0 and normalized time 0 restart the state from its first frame, even if that state
        // is already playing.
        SpinAnimator.Play(No, 0, 0);
    }

    public void SET_SPIN_RESULT(string Last_Spin_NO, string X)
    {
        Txt_Result.text = Last_Spin_NO;
        // A multiplier of "0" shows "N", and any other value, for example "3", shows "3X".
        if (X.Equals("0"))
        {
            Txt_Result_X.text = "N";
        }
        else
        {
            Txt_Result_X.text = X + "X";
        }
        // Last_Spin_NO must parse as an integer inside Fruit_Sprite's range, or this throws.
        Result_Icon.sprite = Spintowin_History_Coupen.Inst.Fruit_Sprite[int.Parse(Last_Spin_NO)];
    }


    public void StartUp_Spinner_Set(string Spin_NO, string x)
    {
        ST_icon_IMG.sprite = Resources.Load<Sprite>("LuckyCoupan/10Card_Spin_Box/icon/"+Spin_NO);
        ST_number_IMG.sprite = Resources.Load<Sprite>("LuckyCoupan/10Card_Spin_Box/number/" + Spin_NO);
        ST_X_IMG.sprite =  Resources.Load<Sprite>("LuckyCoupan/10Card_Spin_Box/x/" + x);
    }
    public void Static_Spin_Box_OFF()
    {
        ST_icon.SetActive(false);
        ST_number.SetActive(false);
        ST_X.SetActive(false);
    }
}
