/*
 * Pressing Space requests a random "neutral" conversation from the scene's UIMonkee.
 */
using UnityEngine;

public class UITest : MonoBehaviour
{
    UIMonkee monkee;

    private void Awake()
    {
        monkee = FindObjectOfType<UIMonkee>();
    }
    private void Update()
    {
        if(Input.GetKeyDown(KeyCode.Space))
        {
            monkee.ActivateConversation("neutral");
        }
    }
}
