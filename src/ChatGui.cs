using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the channel that a ChannelSelector picks by writing its name into CurrentChannelText.
/// </summary>
public class ChatGui : MonoBehaviour
{
    public Text CurrentChannelText;

    public void ShowChannel(string channelName)
    {
        this.CurrentChannelText.text = channelName;
    }
}
