using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Dialog : MonoBehaviour
{
    [SerializeField] Text text;

    /// <summary>
    /// Shows the conversation's lines in the text, one under the other.
    /// </summary>
    public void NewDialog(Conversations conversation)
    {
        text.text = string.Join("\n", conversation.lines.Select(line => line.text));
    }
}
