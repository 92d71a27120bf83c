using Photon.Pun;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// This component can show you information in your Editor UI, if you optionally added the UnityEngine.UI.Text component and assigned to the Description field.
/// </summary>
/// <remarks>
/// This behaviour is useful to explain why a client (in PhotonServerSettings) can't connect.
/// It uses Unity's UI to get your attention.
///
/// The execute in edit mode is also used to show it at design time already.
/// </remarks>
[ExecuteInEditMode]
public class ChatAppIdCheckerUI : MonoBehaviour
{
    public Text Description;

    public void Update()
    {
        // Runs every frame, also in the editor because of ExecuteInEditMode, so the message
        // follows settings changes without entering Play mode.
        if (string.IsNullOrEmpty(PhotonNetwork.PhotonServerSettings.AppSettings.AppIdChat))
        {
            // the Editor (and maybe runtime) should display the warning to cause changes before the app launches
            if (this.Description != null)
            {
                this.Description.text = "<Color=Red>WARNING:</Color>\nPlease setup a Chat AppId in the PhotonServerSettings file.";
            }
        }
        else
        {
            if (this.Description != null)
            {
                // Clears any earlier warning once an AppId is set, so stale text does not remain.
                this.Description.text = string.Empty;
            }
        }
    }
}
