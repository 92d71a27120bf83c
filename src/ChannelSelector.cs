/*
 * Shows a channel name on a clickable UI element and, when clicked, hands that channel to the
 * first ChatGui found via ShowChannel.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class ChannelSelector : MonoBehaviour, IPointerClickHandler
{
    public string Channel;


    public void SetChannel(string channel)
    {
        this.Channel = channel;
        this.GetComponentInChildren<Text>().text = this.Channel;
    }

    public void OnPointerClick(PointerEventData eventData)
    {
        FindObjectOfType<ChatGui>().ShowChannel(this.Channel);
    }
}
