/*
 * Shows a random conversation for a named situation. Awake sorts the serialized conversations into
 * four groups by id and finds the scene's Dialog. ActivateConversation later picks one entry from
 * the matching group and passes it to that Dialog.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIMonkee : MonoBehaviour
{
    public List<Conversations> conversations;

    List<Conversations> neutral;
    List<Conversations> surprised;
    List<Conversations> disappointed;
    List<Conversations> ok;

    Dialog dialog;
    int random;

    private void Awake()
    {
        // Ids must match exactly. For example, "Neutral" falls into none of the four groups and
        // can never be chosen.
        neutral = conversations.FindAll(conv => conv.id.Equals("neutral"));
        surprised = conversations.FindAll(conv => conv.id.Equals("surprised"));
        disappointed = conversations.FindAll(conv => conv.id.Equals("disappointed"));
        ok = conversations.FindAll(conv => conv.id.Equals("ok"));
        dialog = FindObjectOfType<Dialog>();
    }

    private void OnEnable()
    {
    }

    public void ActivateConversation(string situation)
    {
        // A situation string that matches no case is ignored and opens no dialog.
        switch(situation)
        {
            case "neutral":
                // Random.Range(0, Count) returns an index from 0 to Count - 1. The group for a
                // requested situation needs at least one entry before this call.
                random = Random.Range(0,neutral.Count);
                dialog.NewDialog(neutral[random]);
                break;
            case "surprised":
                random = Random.Range(0, surprised.Count);
                dialog.NewDialog(surprised[random]);
                break;
            case "disappointed":
                random = Random.Range(0, disappointed.Count);
                dialog.NewDialog(disappointed[random]);
                break;
                case "ok":
                random = Random.Range(0, ok.Count);
                dialog.NewDialog(ok[random]);
                break;
        }
    }
}
