/*
 * Shows a win popup with an amount through GS open and close helpers. OPEN_CONGRATS opens it after
 * one second, OPEN_CONGRATS_CLAIM opens it at once and closes it after two seconds, and
 * CLOSE_CONGRATS clears the text and closes over 0.3 s.
 */
using System    .Collections;
using UnityEngine;
using UnityEngine.UI;

public class Spintowin_Congratulation_Coupen : MonoBehaviour
{
	#region SINGLTON
	public static Spintowin_Congratulation_Coupen Inst;
	#endregion

	[SerializeField]
	private Text TXT_WON_AMOUNT;


	void Start()
	{
		Inst = this;
	}

	public void OPEN_CONGRATS(string amount)
	{

		TXT_WON_AMOUNT.text = amount;
		Invoke("OPEN_CONGO", 1f);

	}

    public void OPEN_CONGRATS_CLAIM(string amount)
	{

		TXT_WON_AMOUNT.text = amount;
		GS.Inst.iTween_Open(gameObject);
        	Invoke("CLOSE_CONGRATS", 2f);
	}

    void OPEN_CONGO()
	{
		GS.Inst.iTween_Open(gameObject);
	}

	public void CLOSE_CONGRATS()
	{
		TXT_WON_AMOUNT.text = "";
		GS.Inst.iTween_Close(gameObject, 0.3f);
	}
}
