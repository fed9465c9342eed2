/*
 * Fills one result row from a JSON object, showing its date, salepoint and win_amount fields
 * trimmed of Casino_Config's trim characters.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpinToWIn_PFB_Result_Coupen : MonoBehaviour
{
	#region SINGLTON
	public static SpinToWIn_PFB_Result_Coupen Inst;
	#endregion

	[SerializeField]
	private Text TxtDrawTime;

	[SerializeField]
	private Text TxtResult;

	[SerializeField]
	private Text TxtMultiply;

	void Start()
	{
		Inst = this;
	}
	public void SET_DATA(JSONObject data)
	{
		TxtDrawTime.text = data.GetField("date").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		TxtResult.text = data.GetField("salepoint").ToString().Trim(Casino_Config.Inst.trim_char_arry);
		// The multiplier label shows the win_amount field.
		TxtMultiply.text = data.GetField("win_amount").ToString().Trim(Casino_Config.Inst.trim_char_arry);
	}
}
