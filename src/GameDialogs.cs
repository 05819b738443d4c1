/*
 * Activating failedDialog is how Dia_Failed shows the failure dialog.
 */
using UnityEngine;

public class GameDialogs : MonoBehaviour
{
	public GameObject failedDialog;

	public void Dia_Failed()
	{
		failedDialog.SetActive(true);
	}
}
