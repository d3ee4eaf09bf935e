using UnityEngine;

/// <summary>
/// Fires the completion event on a click outside Expert mode. In Expert mode the click shows the
/// ask text instead.
/// </summary>
public class HintCompleteGame : MonoBehaviour
{
	public delegate void ComplieteGame();

	public event ComplieteGame complite;

	protected string ask;

	protected void Start()
	{
		ask = CoreGame.WRX.GetStringByID("AskExpert");
	}

	private void OnMouseDown()
	{
		if (complite != null && GlobalConstant.mode != GlobalConstant.Mode.Expert)
		{
			complite();
			// The event is cleared after it fires, so each set of subscribers runs at most once.
			complite = null;
		}

		if (GlobalConstant.mode == GlobalConstant.Mode.Expert)
		{
            Camera.main.GetComponent<Message_script>()._messageContent = ask;
		}
	}
}
