/*
 * Serializable holder for a block of text edited in the Inspector.
 */
using System;
using UnityEngine;
[Serializable]
public struct Line
{
    [TextArea(2,5)]public string text;
}
